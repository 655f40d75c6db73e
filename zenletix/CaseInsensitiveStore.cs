using System;
using System.Collections;

[System.Reflection.DefaultMember("Item")]
internal sealed class CaseInsensitiveStore : IEnumerable {
   private ConfigStore store;

   internal CaseInsensitiveStore(ConfigStore store) {
      this.store = store;
   }

   public void Add(string key, string value) {
      key = key.ToLower();
      Hashtable values = this.store.GetValues();
      if (!values.ContainsKey(key)) {
         values.Add(key, value);
         this.store.SetValues(this.store.GetSection(), values);
         return;
      }
      throw new Exception(StringDecoder.Lookup(1450661967) + this.store.GetName() + StringDecoder.Lookup(1450661924) + key + StringDecoder.Lookup(1450661944));
   }

   public void Remove(string key) {
      key = key.ToLower();
      Hashtable values = this.store.GetValues();
      if (values.ContainsKey(key)) {
         values.Remove(key);
         this.store.SetValues(this.store.GetSection(), values);
      }
   }

   public void Clear() {
      Hashtable values = this.store.GetValues();
      values.Clear();
      this.store.SetValues(this.store.GetSection(), values);
   }

   public bool ContainsKey(string key) {
      key = key.ToLower();
      Hashtable values = this.store.GetValues();
      return values.ContainsKey(key);
   }

   public IEnumerator GetEnumerator() {
      Hashtable values = this.store.GetValues();
      NamePair[] pairs = new NamePair[values.Count];
      int index = 0;
      foreach (DictionaryEntry entry in values) {
         pairs[index] = new NamePair(entry.Key.ToString(), entry.Value.ToString());
         index++;
      }
      return pairs.GetEnumerator();
   }

   public string Lookup(string key) {
      key = key.ToLower();
      Hashtable values = this.store.GetValues();
      if (!values.ContainsKey(key)) {
         throw new Exception(StringDecoder.Lookup(1450661905) + key + StringDecoder.Lookup(1450662125));
      }
      return (string)values[key];
   }

   public void Update(string key, string value) {
      key = key.ToLower();
      Hashtable values = this.store.GetValues();
      if (values.ContainsKey(key)) {
         values[key] = value;
         this.store.SetValues(this.store.GetSection(), values);
      }
   }

   public int GetCount() {
      return this.store.GetValues().Count;
   }
}
