using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono is not safe across threads: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One editor window, made as Launcher makes it, for every test of the editor; its private handlers
// are called as the form's events call them.
public sealed class ImageEditorFixture
{
    internal readonly ImageEditorForm Form = new ImageEditorForm();

    public ImageEditorFixture()
    {
        Form.Show();
    }

    public object Call(string name, params object[] args)
    {
        return Invoke(Form, name, args);
    }

    public T Field<T>(string name)
    {
        return (T) typeof(ImageEditorForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
    }

    public static object Invoke(object target, string name, params object[] args)
    {
        return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly).Invoke(target, args);
    }

    // A press, a drag and a release on the canvas, in canvas pixels.
    public void Drag(int x1, int y1, int x2, int y2)
    {
        object canvas = Field<object>("canvas");
        Call("OnCanvasMouseMove", canvas, new MouseEventArgs(MouseButtons.None, 0, x1, y1, 0));
        Call("OnCanvasMouseDown", canvas, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
        Call("OnCanvasMouseMove", canvas, new MouseEventArgs(MouseButtons.Left, 0, (x1 + x2) / 2, (y1 + y2) / 2, 0));
        Call("OnCanvasMouseMove", canvas, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
        Call("OnCanvasMouseUp", canvas, new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
    }

    public void Keys(Keys keys)
    {
        Call("OnKeyUp", Form, new KeyEventArgs(keys));
    }
}

[CollectionDefinition("image editor")]
public sealed class ImageEditorCollection : ICollectionFixture<ImageEditorFixture> { }

// The user at a window the program is about to show: a timer waits for the first open form that
// find picks, then answers it once.
internal static class User
{
    public static void Answer(Func<Form, bool> find, Action<Form> answer)
    {
        var user = new Timer { Interval = 100 };
        user.Tick += delegate
        {
            Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(find);
            if (shown == null)
                return;
            user.Stop();
            answer(shown);
        };
        user.Start();
    }
}
