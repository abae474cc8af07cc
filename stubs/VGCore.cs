// Stand-in for CorelDRAW's interop (Corel.Interop.VGCore), the host program that loads the docker.
// CorelDRAW is not rebuilt: this plain stand-in holds only the members the docker calls, so the
// docker's code runs. It renders nothing and reads or writes no drawing file.
using System;
using System.Collections.Generic;
using System.IO;

namespace Corel.Interop.VGCore
{
    public enum cdrFilter { cdrCDR, cdrPNG }

    public enum cdrFileVersion
    {
        cdrVersion15 = 15,
        cdrVersion16 = 16,
        cdrVersion17 = 17,
        cdrVersion18 = 18,
        cdrVersion19 = 19,
        cdrVersion20 = 20
    }

    public enum cdrExportRange { cdrAllPages }

    public enum cdrPageOrientation { cdrPortrait, cdrLandscape }

    public enum cdrUnit { cdrCentimeter, cdrMillimeter }

    public enum cdrImageType { cdrRGBColorImage }

    public enum cdrAntiAliasingType { cdrAntiAliasingNormal }

    public class Application
    {
        public Document ActiveDocument { get; private set; }

        public Page ActivePage { get { return ActiveDocument?.ActivePage; } }

        public Layer ActiveLayer { get { return ActiveDocument?.ActiveLayer; } }

        public ShapeRange ActiveSelection { get { return ActiveDocument?.Selection; } }

        public cdrUnit Unit { get; set; }

        public Document CreateDocument()
        {
            ActiveDocument = new Document();
            return ActiveDocument;
        }

        public Document OpenDocument(string FileName, int CodePage)
        {
            if (!File.Exists(FileName))
                throw new FileNotFoundException("Arquivo não encontrado", FileName);
            // Any existing file opens as a new empty document here, unlike CorelDRAW, which loads
            // the drawing from it.
            ActiveDocument = new Document();
            return ActiveDocument;
        }
    }

    public class Document
    {
        internal Document()
        {
            ActivePage = new Page();
            Selection = new ShapeRange();
            ActiveLayer = new Layer(Selection);
        }

        internal Page ActivePage { get; private set; }

        internal Layer ActiveLayer { get; private set; }

        internal ShapeRange Selection { get; private set; }

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        public cdrUnit Unit { get; set; }

        // No drawing is written here.
        public void SaveAs(string FileName, StructSaveAsOptionsClass Options)
        {
        }
    }

    public class PrintSettings
    {
        // No printer here: the dialog is taken as cancelled.
        public bool ShowDialog()
        {
            return false;
        }
    }

    public class Page
    {
        public double SizeWidth { get; private set; }

        public double SizeHeight { get; private set; }

        public cdrPageOrientation Orientation { get; set; }

        public void SetSize(double Width, double Height)
        {
            SizeWidth = Width;
            SizeHeight = Height;
        }
    }

    public class Layer
    {
        private readonly ShapeRange selection;

        internal Layer(ShapeRange selection)
        {
            this.selection = selection;
        }

        public Shape Import(string FileName)
        {
            return Import(FileName, cdrFilter.cdrCDR);
        }

        // The imported file becomes the selection, as it does in the host.
        public Shape Import(string FileName, cdrFilter Filter)
        {
            if (!File.Exists(FileName))
                throw new FileNotFoundException("Arquivo não encontrado", FileName);
            // The Filter is ignored and nothing is read, so the new Shape is empty, unlike
            // CorelDRAW, which places the file's contents on the layer.
            var shape = new Shape();
            selection.Select(shape);
            return shape;
        }
    }

    public class Shape
    {
    }

    public class Shapes
    {
        internal readonly List<Shape> items = new List<Shape>();

        // Counted from 1, as the host's collections are.
        public Shape this[int Index]
        {
            get
            {
                if (Index < 1 || Index > items.Count)
                    throw new ArgumentOutOfRangeException("Index");
                return items[Index - 1];
            }
        }
    }

    public class ShapeRange
    {
        public Shapes Shapes { get; } = new Shapes();

        public bool Selected { get { return Shapes.items.Count > 0; } }

        public double SizeWidth { get; private set; }

        public double SizeHeight { get; private set; }

        internal void Select(Shape shape)
        {
            Shapes.items.Clear();
            Shapes.items.Add(shape);
        }

        /// <summary>
        /// Does nothing here, whereas CorelDRAW moves the range's shapes to the front.
        /// </summary>
        public void OrderToFront()
        {
        }

        public void SetSize(double Width, double Height)
        {
            SizeWidth = Width;
            SizeHeight = Height;
        }

        public Shape ConvertToBitmapEx(cdrImageType Mode, bool Dithered, bool Transparent, int Resolution,
            cdrAntiAliasingType AntiAliasing, bool UseColorProfile, bool AlwaysOverprintBlack, int OverprintBlackLimit)
        {
            // Every argument is ignored and an empty Shape replaces the selection, while CorelDRAW
            // renders the range into a bitmap.
            var bitmap = new Shape();
            Select(bitmap);
            return bitmap;
        }
    }

    public class StructSaveAsOptionsClass
    {
        public bool EmbedVBAProject { get; set; }
        public bool EmbedICCProfile { get; set; }
        public cdrFilter Filter { get; set; }
        public bool IncludeCMXData { get; set; }
        public cdrFileVersion Version { get; set; }
        public bool KeepAppearance { get; set; }
        public bool Overwrite { get; set; }
        public cdrExportRange Range { get; set; }
    }
}
