/*
 * Handles camera raw files by reusing ImageViewer's display, editing and saving while decoding
 * files through the external dcraw program. Open passes the path to LoadRawImage, which starts
 * dcraw with redirected output, builds a Bitmap straight from its standard output and then waits
 * for it to exit. The exit code is read but does not change the result. LoadRawImageFromStream
 * copies a stream to a fixed file under local application data and decodes that file the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObmeNex.Views.Core;
using System.IO;
using DevExpress.XtraBars;


[SupportedExtensions(new string[] { "ARW", "CF2", "CR2", "CRW", "DNG", "ERF", "MEF", "MRW", "NEF", "ORF", "PEF", "RAF", "RAW", "SR2", "X3F" })]
[ExtensionsGroupName("RAW images")]

internal sealed class RawImageViewer : ImageViewer
{
    public override void Open(string filePath)
    {
        OpenFilePath = filePath;
        this.DisplayImage(LoadRawImage(filePath));
    }

    private static System.Diagnostics.Process CreateConverterProcess(string sourceFilePath)
    {
        System.Diagnostics.Process si = new System.Diagnostics.Process();
        // No directory is given, so dcraw has to be found by the normal program search, such as
        // PATH.
        string filePath = "dcraw";
        si.StartInfo.FileName = filePath;
        si.StartInfo.Arguments = "-c -e -w \"" + sourceFilePath + "\"";

        return si;
    }

    private static Bitmap LoadRawImage(string sourceFilePath)
    {
        System.Diagnostics.Process si = CreateConverterProcess(sourceFilePath);
        si.StartInfo.UseShellExecute = false;
        si.StartInfo.CreateNoWindow = true;
        si.StartInfo.RedirectStandardOutput = true;
        si.StartInfo.RedirectStandardError = true;
        si.Start();
        // Standard error is drained asynchronously and discarded so dcraw cannot stall on a full
        // error pipe while standard output is being read.
        si.BeginErrorReadLine();

        Bitmap loadedImage = new Bitmap(si.StandardOutput.BaseStream);


        si.WaitForExit();
        int exitCode = si.ExitCode;


        return loadedImage;
    }

    private static Bitmap LoadRawImageFromStream(Stream fileStream)
    {
        string temporaryFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
        // File.Create truncates any earlier copy at this fixed path on each call.
        string temporaryPath = temporaryFolder + "\\temprawimage";
        using (BinaryWriter binWriter = new BinaryWriter(File.Create(temporaryPath)))
        {
            // Length requires a seekable stream.
            int length = (int)fileStream.Length;
            byte[] buffer;
            buffer = new byte[length];
            fileStream.Read(buffer, 0, length);
            binWriter.Write(buffer, 0, length);
        }

        return LoadRawImage(temporaryPath);

    }



    #region --- Dispose ---

    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region --- Windows Form Designer ---

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
    // Separate from ImageViewer's private container; it is disposed before base.Dispose releases
    // the inherited toolbar and dialog.
    private System.ComponentModel.Container components;
    #endregion

}
