// Stand-in for the SautinSoft.Document library (the document builder that reportFunc.cs uses).
// It is a small RTF writer for exactly the object model the reports need: one or more sections on
// A4 paper with a header and a footer, paragraphs of formatted text runs, line and column breaks,
// PAGE and NUMPAGES fields, tables with cell borders, shading and widths, and inline pictures.
// DocumentCore.Save writes the document as RTF that RichTextBox (also Mono's) and LibreOffice open.
// Two choices follow from those readers: pictures are stored as JPEG (see Picture), and a column
// break is written as a paragraph that starts a new page (see Paragraph.Write).
//
// Color, HorizontalAlignment, Orientation and Size live in SautinSoft.Document.Drawing, and
// BorderStyle in SautinSoft.Document.Tables, so that files importing only SautinSoft.Document
// (MainForm.StartAndParameterFiles, .MeasDataAndStartProgram, .Designer.SystemSetup) still see
// System.Drawing.Color and the WinForms types without ambiguity.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using SautinSoft.Document.Drawing;
using SautinSoft.Document.Tables;

namespace SautinSoft.Document
{
    // The document: a list of sections. Content.End is the end of the last section's body.
    public class DocumentCore
    {
        // Licence key; only stored.
        public static string Serial { get; set; }

        public List<Section> Sections { get; } = new List<Section>();

        public ContentRange Content
        {
            get { return new ContentRange(this); }
        }

        // Writes the document as RTF. The options only say which format; RTF is the only one.
        public void Save(string path, SaveOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }
            // The whole text is built first, so a failure leaves no half-written file.
            string rtf = new RtfWriter().Write(this);
            File.WriteAllText(path, rtf, Encoding.ASCII);
        }
    }

    // Chooses the output format of DocumentCore.Save.
    public class SaveOptions
    {
        public static SaveOptions RtfDefault
        {
            get { return new SaveOptions(); }
        }
    }

    public enum HeaderFooterType
    {
        HeaderDefault,
        FooterDefault
    }

    public enum PaperType
    {
        A4
    }

    public enum UnderlineType
    {
        None,
        Single
    }

    public enum FieldType
    {
        Page,
        NumPages
    }

    public enum SpecialCharacterType
    {
        LineBreak,
        ColumnBreak
    }

    public enum LengthUnit
    {
        Point,
        Inch,
        Millimeter,
        Centimeter,
        Pixel,
        Twip
    }

    // Converts lengths between units. Pixels are taken at 96 per inch.
    public static class LengthUnitConverter
    {
        public static double Convert(double value, LengthUnit from, LengthUnit to)
        {
            return value * PointsPer(from) / PointsPer(to);
        }

        private static double PointsPer(LengthUnit unit)
        {
            switch (unit)
            {
                case LengthUnit.Inch: return 72.0;
                case LengthUnit.Millimeter: return 72.0 / 25.4;
                case LengthUnit.Centimeter: return 72.0 / 2.54;
                case LengthUnit.Pixel: return 0.75;
                case LengthUnit.Twip: return 0.05;
                default: return 1.0;
            }
        }
    }

    // Run formatting. Sizes are in points; unset values fall back to 11 pt Times New Roman, black.
    public class CharacterFormat
    {
        public string FontName { get; set; } = "Times New Roman";
        public double Size { get; set; } = 11;
        public bool Bold { get; set; }
        public Color FontColor { get; set; } = Color.Black;
        public UnderlineType UnderlineStyle { get; set; }

        public CharacterFormat Clone()
        {
            return (CharacterFormat)MemberwiseClone();
        }

        internal void Write(RtfWriter w)
        {
            w.Raw("\\f" + w.Font(FontName) + "\\fs" + RtfWriter.Round(Size * 2) + "\\cf" + w.Colour(FontColor));
            if (Bold)
            {
                w.Raw("\\b");
            }
            if (UnderlineStyle == UnderlineType.Single)
            {
                w.Raw("\\ul");
            }
            w.Raw(" ");
        }
    }

    public class PageSetup
    {
        public PaperType PaperType { get; set; } = PaperType.A4;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    public class ParagraphFormat
    {
        public HorizontalAlignment Alignment { get; set; } = HorizontalAlignment.Left;
        // Spacing in points.
        public double SpaceBefore { get; set; }
        public double SpaceAfter { get; set; }
    }

    // A paragraph or a table: the things a section, header, footer or cell holds.
    public abstract class Block
    {
        internal abstract void Write(RtfWriter w, bool inTable, bool lastInCell);
    }

    // Something inside a paragraph: a text run, a break, a field or a picture.
    public abstract class Inline
    {
        public ContentRange Content
        {
            get { return new ContentRange(this); }
        }

        internal abstract void Write(RtfWriter w);
    }

    // A section body, header, footer or table cell: a list of blocks.
    public abstract class BlockContainer
    {
        internal BlockContainer(DocumentCore document)
        {
            Document = document;
        }

        internal DocumentCore Document { get; }

        public List<Block> Blocks { get; } = new List<Block>();

        public ContentRange Content
        {
            get { return new ContentRange(this); }
        }

        internal void WriteBlocks(RtfWriter w)
        {
            foreach (Block block in Blocks)
            {
                block.Write(w, false, false);
            }
        }
    }

    public class Section : BlockContainer
    {
        public Section(DocumentCore document) : base(document)
        {
        }

        public PageSetup PageSetup { get; } = new PageSetup();

        public List<HeaderFooter> HeadersFooters { get; } = new List<HeaderFooter>();

        internal void Write(RtfWriter w)
        {
            // The only page setup used is A4 portrait (in twips). Margins are fixed: 20 mm at the
            // sides, 25.4 mm at top and bottom, with header and footer 10 mm from the edge.
            w.Raw("\\sectd\\pgwsxn11906\\pghsxn16838\\marglsxn1134\\margrsxn1134\\margtsxn1440\\margbsxn1440"
                + "\\headery567\\footery567\n");
            foreach (HeaderFooter hf in HeadersFooters)
            {
                hf.Write(w);
            }
            WriteBlocks(w);
        }
    }

    public class HeaderFooter : BlockContainer
    {
        private readonly HeaderFooterType type;

        public HeaderFooter(DocumentCore document, HeaderFooterType type) : base(document)
        {
            this.type = type;
        }

        internal void Write(RtfWriter w)
        {
            w.Raw(type == HeaderFooterType.HeaderDefault ? "{\\header\n" : "{\\footer\n");
            WriteBlocks(w);
            w.Raw("}\n");
        }
    }

    public class Paragraph : Block
    {
        public Paragraph(DocumentCore document)
        {
        }

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        public List<Inline> Inlines { get; } = new List<Inline>();

        public ContentRange Content
        {
            get { return new ContentRange(this); }
        }

        // A column break ends the RTF paragraph there and starts the rest on a new page with
        // \pagebb: sections have one column, where a column break means a new page, and
        // LibreOffice drops a \page or \column that follows a table or a picture.
        internal override void Write(RtfWriter w, bool inTable, bool lastInCell)
        {
            bool started = false;
            bool newPage = false;
            foreach (Inline inline in Inlines)
            {
                SpecialCharacter special = inline as SpecialCharacter;
                if (special != null && special.IsColumnBreak)
                {
                    if (started)
                    {
                        w.Raw("\\par\n");
                        started = false;
                    }
                    newPage = true;
                    continue;
                }
                if (!started)
                {
                    WriteStart(w, inTable, newPage);
                    started = true;
                    newPage = false;
                }
                inline.Write(w);
            }
            if (!started)
            {
                WriteStart(w, inTable, newPage);
            }
            w.Raw(lastInCell ? "\\cell\n" : "\\par\n");
        }

        private void WriteStart(RtfWriter w, bool inTable, bool newPage)
        {
            w.Raw("\\pard\\plain");
            if (inTable)
            {
                w.Raw("\\intbl");
            }
            if (newPage)
            {
                w.Raw("\\pagebb");
            }
            switch (ParagraphFormat.Alignment)
            {
                case HorizontalAlignment.Center: w.Raw("\\qc"); break;
                default: w.Raw("\\ql"); break;
            }
            w.Raw("\\sb" + RtfWriter.Twips(ParagraphFormat.SpaceBefore) + "\\sa" + RtfWriter.Twips(ParagraphFormat.SpaceAfter));
            // The paragraph's own marks (breaks, the paragraph end) use the default format.
            new CharacterFormat().Write(w);
        }
    }

    // A piece of text with one format. Tabs become tab characters and "\n" a line break.
    internal class Run : Inline
    {
        private readonly string text;
        private readonly CharacterFormat format;

        internal Run(string text, CharacterFormat format)
        {
            this.text = text ?? "";
            this.format = format ?? new CharacterFormat();
        }

        internal override void Write(RtfWriter w)
        {
            w.Raw("{");
            format.Write(w);
            w.Text(text);
            w.Raw("}");
        }
    }

    public class SpecialCharacter : Inline
    {
        private readonly SpecialCharacterType type;

        public SpecialCharacter(DocumentCore document, SpecialCharacterType type)
        {
            this.type = type;
        }

        // A column break is written by the paragraph holding it (see Paragraph.Write).
        internal bool IsColumnBreak
        {
            get { return type == SpecialCharacterType.ColumnBreak; }
        }

        internal override void Write(RtfWriter w)
        {
            w.Raw("\\line ");
        }
    }

    // A PAGE or NUMPAGES field. The reader fills in the number; "1" is the stored result.
    public class Field : Inline
    {
        private readonly FieldType type;

        public Field(DocumentCore document, FieldType type)
        {
            this.type = type;
        }

        public CharacterFormat CharacterFormat { get; set; } = new CharacterFormat();

        internal override void Write(RtfWriter w)
        {
            w.Raw("{\\field{\\*\\fldinst {");
            CharacterFormat.Write(w);
            w.Raw(type == FieldType.NumPages ? "NUMPAGES }}{\\fldrslt {" : "PAGE }}{\\fldrslt {");
            CharacterFormat.Write(w);
            w.Raw("1}}}");
        }
    }

    // The content of a document, section, header, footer, paragraph or single inline.
    public class ContentRange
    {
        internal ContentRange(object owner)
        {
            Owner = owner;
        }

        internal object Owner { get; }

        public ContentPosition Start
        {
            get { return new ContentPosition(Owner, false); }
        }

        public ContentPosition End
        {
            get { return new ContentPosition(Owner, true); }
        }
    }

    // The start or end of some content, where text and inlines are inserted.
    public class ContentPosition
    {
        private readonly object owner;
        private readonly bool atEnd;

        internal ContentPosition(object owner, bool atEnd)
        {
            this.owner = owner;
            this.atEnd = atEnd;
        }

        public ContentRange Insert(string text)
        {
            return Put(new Run(text, null));
        }

        public ContentRange Insert(string text, CharacterFormat format)
        {
            return Put(new Run(text, format));
        }

        // Inserts the element a range belongs to; only breaks and fields are inserted this way.
        public ContentRange Insert(ContentRange content)
        {
            Inline inline = content.Owner as Inline;
            if (inline == null)
            {
                throw new NotSupportedException("Only a break or a field can be inserted as content.");
            }
            return Put(inline);
        }

        private ContentRange Put(Inline inline)
        {
            List<Inline> inlines = TargetParagraph().Inlines;
            if (atEnd)
            {
                inlines.Add(inline);
            }
            else
            {
                inlines.Insert(0, inline);
            }
            return inline.Content;
        }

        // Text goes into the paragraph at this end. When that end holds a table or nothing, a
        // new paragraph is made there.
        private Paragraph TargetParagraph()
        {
            Paragraph paragraph = owner as Paragraph;
            if (paragraph != null)
            {
                return paragraph;
            }
            BlockContainer container = owner as BlockContainer;
            DocumentCore document = owner as DocumentCore;
            if (document != null)
            {
                if (document.Sections.Count == 0)
                {
                    document.Sections.Add(new Section(document));
                }
                container = atEnd ? document.Sections[document.Sections.Count - 1] : document.Sections[0];
            }
            if (container == null)
            {
                throw new NotSupportedException("Cannot insert into this content.");
            }
            List<Block> blocks = container.Blocks;
            int index = atEnd ? blocks.Count - 1 : 0;
            paragraph = index >= 0 && index < blocks.Count ? blocks[index] as Paragraph : null;
            if (paragraph == null)
            {
                paragraph = new Paragraph(container.Document);
                blocks.Insert(atEnd ? blocks.Count : 0, paragraph);
            }
            return paragraph;
        }
    }

    // Builds the RTF text: the body first, then the font and colour tables it needed in front.
    internal class RtfWriter
    {
        private readonly StringBuilder body = new StringBuilder();
        private readonly List<string> fonts = new List<string> { "Times New Roman" };
        private readonly List<int> colours = new List<int>();

        internal string Write(DocumentCore document)
        {
            for (int i = 0; i < document.Sections.Count; i++)
            {
                if (i > 0)
                {
                    Raw("\\sect\n");
                }
                document.Sections[i].Write(this);
            }

            StringBuilder rtf = new StringBuilder();
            rtf.Append("{\\rtf1\\ansi\\ansicpg1252\\deff0\\uc1\\deftab720\n{\\fonttbl");
            for (int i = 0; i < fonts.Count; i++)
            {
                rtf.Append("{\\f" + i + "\\fnil\\fcharset0 " + fonts[i] + ";}");
            }
            rtf.Append("}\n{\\colortbl;");
            foreach (int rgb in colours)
            {
                rtf.Append("\\red" + (rgb >> 16) + "\\green" + ((rgb >> 8) & 0xFF) + "\\blue" + (rgb & 0xFF) + ";");
            }
            rtf.Append("}\n");
            // The document-wide page size and margins repeat the sections' ones.
            rtf.Append("\\paperw11906\\paperh16838\\margl1134\\margr1134\\margt1440\\margb1440\n");
            rtf.Append(body);
            rtf.Append("}\n");
            return rtf.ToString();
        }

        internal void Raw(string s)
        {
            body.Append(s);
        }

        // Index of a font in the font table, adding it when new.
        internal int Font(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return 0;
            }
            int i = fonts.IndexOf(name);
            if (i < 0)
            {
                fonts.Add(name);
                i = fonts.Count - 1;
            }
            return i;
        }

        // Index of a colour in the colour table, adding it when new. Index 0 is the automatic
        // colour, so the first real entry is 1.
        internal int Colour(Color colour)
        {
            int i = colours.IndexOf(colour.Rgb);
            if (i < 0)
            {
                colours.Add(colour.Rgb);
                i = colours.Count - 1;
            }
            return i + 1;
        }

        // Escapes text for RTF: special characters, tabs, line breaks and non-ASCII as \uN.
        internal void Text(string s)
        {
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    body.Append('\\').Append(c);
                }
                else if (c == '\t')
                {
                    body.Append("\\tab ");
                }
                else if (c == '\n')
                {
                    body.Append("\\line ");
                }
                else if (c >= 0x20 && c < 0x80)
                {
                    body.Append(c);
                }
                else if (c >= 0x80)
                {
                    body.Append("\\u" + (short)c + "?");
                }
                // Other control characters, such as '\r', are dropped.
            }
        }

        internal void Hex(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                if (i % 64 == 0)
                {
                    body.Append('\n');
                }
                body.Append(data[i].ToString("x2", CultureInfo.InvariantCulture));
            }
        }

        internal static int Round(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        // Points to twips.
        internal static int Twips(double points)
        {
            return Round(points * 20);
        }
    }
}

namespace SautinSoft.Document.Drawing
{
    // An RGB colour of the document (not System.Drawing.Color).
    public struct Color
    {
        private readonly int rgb;

        // rgb is 0xRRGGBB.
        public Color(int rgb)
        {
            this.rgb = rgb & 0xFFFFFF;
        }

        internal int Rgb
        {
            get { return rgb; }
        }

        public static Color Black { get { return new Color(0x000000); } }
        public static Color White { get { return new Color(0xFFFFFF); } }
        public static Color Red { get { return new Color(0xFF0000); } }
        public static Color Yellow { get { return new Color(0xFFFF00); } }
        public static Color Blue { get { return new Color(0x0000FF); } }
        public static Color Brown { get { return new Color(0xA52A2A); } }
        public static Color DarkGreen { get { return new Color(0x006400); } }
        public static Color DarkRed { get { return new Color(0x8B0000); } }
        public static Color DarkYellow { get { return new Color(0x808000); } }
    }

    public enum HorizontalAlignment
    {
        Left,
        Center
    }

    public enum Orientation
    {
        Portrait
    }

    // A width and height in points.
    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        internal double Width { get; }
        internal double Height { get; }
    }

    // How a picture sits in the text; only inline with a given size.
    public class Layout
    {
        private Layout(Size size)
        {
            Size = size;
        }

        internal Size Size { get; }

        public static Layout Inline(Size size)
        {
            return new Layout(size);
        }
    }

    // A picture read from an image file (the program's charts are PNG) when it is made, drawn at
    // the layout's size. It is stored as JPEG on a white background (\jpegblip): Mono's
    // RichTextBox throws on loading a document with more than one \pngblip picture, while it
    // skips JPEG pictures; LibreOffice and Word show both.
    public class Picture : Inline
    {
        private readonly Layout layout;
        private readonly byte[] jpeg;
        private readonly int pixelWidth;
        private readonly int pixelHeight;

        public Picture(DocumentCore document, Layout layout, string imagePath)
        {
            this.layout = layout;
            using (MemoryStream input = new MemoryStream(File.ReadAllBytes(imagePath)))
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(input))
            using (System.Drawing.Bitmap flat = new System.Drawing.Bitmap(image.Width, image.Height))
            using (MemoryStream output = new MemoryStream())
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(flat))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                System.Drawing.Imaging.ImageCodecInfo codec = Array.Find(
                    System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders(), c => c.MimeType == "image/jpeg");
                System.Drawing.Imaging.EncoderParameters quality = new System.Drawing.Imaging.EncoderParameters(1);
                quality.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 95L);
                flat.Save(output, codec, quality);
                jpeg = output.ToArray();
                pixelWidth = image.Width;
                pixelHeight = image.Height;
            }
        }

        internal override void Write(RtfWriter w)
        {
            w.Raw("{\\pict\\jpegblip\\picw" + pixelWidth + "\\pich" + pixelHeight
                + "\\picwgoal" + RtfWriter.Twips(layout.Size.Width) + "\\pichgoal" + RtfWriter.Twips(layout.Size.Height));
            w.Hex(jpeg);
            w.Raw("}");
        }
    }
}

namespace SautinSoft.Document.Tables
{
    public enum TableWidthUnit
    {
        Point
    }

    // A preferred width; only points are used.
    public class TableWidth
    {
        public TableWidth(double value, TableWidthUnit unit)
        {
            Twips = RtfWriter.Twips(value);
        }

        internal int Twips { get; }
    }

    public enum BorderStyle
    {
        None,
        Single
    }

    public enum MultipleBorderTypes
    {
        Outside
    }

    // The borders of a cell. Only the outside ones (top, left, bottom, right) are ever set.
    public class Borders
    {
        private BorderStyle style;
        private Color colour;
        private double width;

        // Width in points.
        public void SetBorders(MultipleBorderTypes borders, BorderStyle style, Color color, double width)
        {
            this.style = style;
            colour = color;
            this.width = width;
        }

        internal void Write(RtfWriter w)
        {
            if (style != BorderStyle.Single)
            {
                return;
            }
            // RTF border widths are in twips, at most 75.
            string border = "\\brdrs\\brdrw" + Math.Min(75, Math.Max(1, RtfWriter.Twips(width))) + "\\brdrcf" + w.Colour(colour);
            w.Raw("\\clbrdrt" + border + "\\clbrdrl" + border + "\\clbrdrb" + border + "\\clbrdrr" + border);
        }
    }

    public class TableFormat
    {
        public TableWidth PreferredWidth { get; set; }
        public HorizontalAlignment Alignment { get; set; } = HorizontalAlignment.Left;
    }

    public class TableCellFormat
    {
        public Borders Borders { get; } = new Borders();
        public TableWidth PreferredWidth { get; set; }
        // Null means no shading.
        public Color? BackgroundColor { get; set; }
    }

    public class Table : Block
    {
        public Table(DocumentCore document)
        {
        }

        public TableFormat TableFormat { get; } = new TableFormat();

        public List<TableRow> Rows { get; } = new List<TableRow>();

        internal override void Write(RtfWriter w, bool inTable, bool lastInCell)
        {
            if (inTable)
            {
                throw new NotSupportedException("A table inside a table cell is not supported.");
            }
            foreach (TableRow row in Rows)
            {
                row.Write(w, TableFormat);
            }
        }
    }

    public class TableRow
    {
        public TableRow(DocumentCore document)
        {
        }

        public List<TableCell> Cells { get; } = new List<TableCell>();

        // One RTF row: the row and cell definitions, then each cell's paragraphs.
        internal void Write(RtfWriter w, TableFormat format)
        {
            w.Raw("\\trowd\\trgaph108\\trleft0");
            if (format.Alignment == HorizontalAlignment.Center)
            {
                w.Raw("\\trqc");
            }
            int tableWidth = format.PreferredWidth != null ? format.PreferredWidth.Twips : 0;
            if (tableWidth > 0)
            {
                w.Raw("\\trftsWidth3\\trwWidth" + tableWidth);
            }
            w.Raw("\n");

            // A cell without a preferred width gets an equal share of the table width (or 1 inch).
            int share = Cells.Count > 0 && tableWidth > 0 ? tableWidth / Cells.Count : 1440;
            int right = 0;
            foreach (TableCell cell in Cells)
            {
                int width = cell.CellFormat.PreferredWidth != null ? cell.CellFormat.PreferredWidth.Twips : share;
                right += width;
                cell.CellFormat.Borders.Write(w);
                if (cell.CellFormat.BackgroundColor.HasValue)
                {
                    w.Raw("\\clcbpat" + w.Colour(cell.CellFormat.BackgroundColor.Value));
                }
                w.Raw("\\clftsWidth3\\clwWidth" + width + "\\cellx" + right + "\n");
            }

            foreach (TableCell cell in Cells)
            {
                cell.Write(w);
            }
            w.Raw("\\row\n");
        }
    }

    public class TableCell : BlockContainer
    {
        public TableCell(DocumentCore document) : base(document)
        {
        }

        public TableCellFormat CellFormat { get; } = new TableCellFormat();

        // An empty cell still needs its end mark.
        internal void Write(RtfWriter w)
        {
            if (Blocks.Count == 0)
            {
                w.Raw("\\pard\\plain\\intbl\\cell\n");
            }
            for (int i = 0; i < Blocks.Count; i++)
            {
                Blocks[i].Write(w, true, i == Blocks.Count - 1);
            }
        }
    }
}
