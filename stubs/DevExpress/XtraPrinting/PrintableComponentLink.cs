// Stands for DevExpress XtraPrinting's PrintableComponentLink (DevExpress.XtraPrinting.
// PrintableComponentLink) and IPrintable: a link that creates the document of its printing system
// from a printable component (here a grid, which gives its headers and rows as cell texts), then
// prints it with the print dialog.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
    /// <summary>A component that a link can print: its rows of cell texts, the headers first.</summary>
    public interface IPrintable
    {
        List<string[]> GetPrintRows();
    }

    public class PrintableComponentLink
    {
        private PrintingSystem printingSystem;
        private IPrintable component;

        public PrintableComponentLink()
        {
        }

        public PrintableComponentLink(PrintingSystem printingSystem)
        {
            this.printingSystem = printingSystem;
        }

        /// <summary>The printing system that holds the created document.</summary>
        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set { printingSystem = value; }
        }

        /// <summary>The component whose rows make the document.</summary>
        public IPrintable Component
        {
            get { return component; }
            set { component = value; }
        }

        /// <summary>Builds the printing system's document from the component's current rows.</summary>
        public void CreateDocument()
        {
            printingSystem.SetRows(component.GetPrintRows());
        }

        /// <summary>Shows the print dialog and prints the created document.</summary>
        public void PrintDlg()
        {
            printingSystem.PrintDlg();
        }
    }
}
