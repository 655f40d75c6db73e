/*
 * Holds metadata for one file (its name, three timestamps, a size and a read-only flag), each in a
 * private field behind a get/set pair that stores and returns the value unchanged, with no checks.
 */
using System;

internal sealed class FileEntry
{
    /// <summary>
    /// Stays null until SetFileName is called.
    /// </summary>
    private string m_file_name;
    /// <summary>
    /// new DateTime() equals DateTime.MinValue, so an unset timestamp reads as that value.
    /// </summary>
    private DateTime m_created = new DateTime();
    private DateTime m_modified = new DateTime();
    private DateTime m_accessed = new DateTime();
    private long m_size = 0;
    private bool m_is_read_only = false;

    public string GetFileName()
    {
        return m_file_name;
    }

    public void SetFileName(string value)
    {
        m_file_name = value;
    }

    public DateTime GetCreated()
    {
        return m_created;
    }

    public void SetCreated(DateTime value)
    {
        m_created = value;
    }

    public DateTime GetModified()
    {
        return m_modified;
    }

    public void SetModified(DateTime value)
    {
        m_modified = value;
    }

    public DateTime GetAccessed()
    {
        return m_accessed;
    }

    public void SetAccessed(DateTime value)
    {
        m_accessed = value;
    }

    public long GetSize()
    {
        return m_size;
    }

    public void SetSize(long value)
    {
        m_size = value;
    }

    public bool GetIsReadOnly()
    {
        return m_is_read_only;
    }

    public void SetIsReadOnly(bool value)
    {
        m_is_read_only = value;
    }
}
