// Stand-in for the parts of iTextSharp 5 and its XMLWorker that the workflow site's print page (009
// Print/PrintRequest, XMLWorkerRTLsample) calls; neither is served here. It is no PDF writer: a
// document, its tables, cells and paragraphs only hold what is added to them, and the XHTML parser
// hands the text of each block element, as a paragraph, down the pipeline to the element handler.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml.pipeline;

namespace iTextSharp.text
{
    public interface IElement
    {
    }

    public class BaseColor
    {
    }

    public class Rectangle
    {
        public const int ALIGN_LEFT = 0;

        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; private set; }

        public float Height { get; private set; }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    public static class Element
    {
        public const int ALIGN_LEFT = 0;
    }

    public class Font
    {
        public Font(string familyName, float size, int style)
        {
            Familyname = familyName;
            Size = size;
            Style = style;
        }

        public string Familyname { get; private set; }

        public float Size { get; private set; }

        public int Style { get; private set; }
    }

    /// <summary>Registered font files by their name without extension; a font is made by name.</summary>
    public class FontFactoryImp
    {
        public virtual Font GetFont(string fontname, string encoding, bool embedded, float size, int style, BaseColor color, bool cached)
        {
            return FontFactory.GetFont(fontname, encoding, embedded, size, style, color);
        }
    }

    public static class FontFactory
    {
        private static readonly Dictionary<string, string> Registered = new Dictionary<string, string>();

        public static void Register(string path)
        {
            Registered[Path.GetFileNameWithoutExtension(path).ToLowerInvariant()] = path;
        }

        public static Font GetFont(string fontname, string encoding, bool embedded, float size, int style, BaseColor color)
        {
            // The name is used whether or not it was registered, and encoding, embedding and
            // colour are dropped. iTextSharp gives an undefined-family font for a name it does not
            // know.
            return new Font(fontname, size, style);
        }
    }

    /// <summary>A paragraph: the text it was made with and the elements added to it.</summary>
    public class Paragraph : IElement
    {
        public Paragraph()
        {
        }

        public Paragraph(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public int Alignment { get; set; }

        public List<IElement> Elements { get; } = new List<IElement>();

        public bool Add(IElement element)
        {
            Elements.Add(element);
            return true;
        }
    }

    /// <summary>A page document; it is opened and closed, nothing is written.</summary>
    public class Document
    {
        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            // The margins are dropped, while iTextSharp keeps them for page layout.
            PageSize = pageSize;
        }

        public Rectangle PageSize { get; private set; }

        public bool IsOpen { get; private set; }

        /// <summary>The stream a writer was attached to; nothing is written to it.</summary>
        public Stream Output { get; set; }

        public List<IElement> Elements { get; } = new List<IElement>();

        public bool Add(IElement element)
        {
            Elements.Add(element);
            return true;
        }

        public void Open()
        {
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
        }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        public const int RUN_DIRECTION_RTL = 3;

        public static PdfWriter GetInstance(Document document, Stream os)
        {
            // Nothing is ever written to the stream, while iTextSharp writes the PDF into it.
            document.Output = os;
            return new PdfWriter();
        }
    }

    public static class BaseFont
    {
        public const string IDENTITY_H = "Identity-H";
        public const bool CACHED = true;
    }

    public class PdfPCell
    {
        public const int NO_BORDER = 0;

        public int Border { get; set; }

        public int RunDirection { get; set; }

        public int HorizontalAlignment { get; set; }

        /// <summary>The elements added to the cell; null until one is added (a cell in text mode).</summary>
        public List<IElement> CompositeElements { get; private set; }

        public void AddElement(IElement element)
        {
            (CompositeElements ?? (CompositeElements = new List<IElement>())).Add(element);
        }
    }

    public class PdfPRow
    {
        private readonly PdfPCell[] _cells;

        public PdfPRow(PdfPCell[] cells)
        {
            _cells = cells;
        }

        public PdfPCell[] GetCells()
        {
            return _cells;
        }
    }

    /// <summary>A table of a fixed number of columns; added cells fill its rows in order.</summary>
    public class PdfPTable : IElement
    {
        private readonly int _columns;
        private readonly List<PdfPCell> _pending = new List<PdfPCell>();

        public PdfPTable(int numColumns)
        {
            _columns = numColumns;
        }

        public float WidthPercentage { get; set; }

        public int RunDirection { get; set; }

        public List<PdfPRow> Rows { get; } = new List<PdfPRow>();

        public void AddCell(PdfPCell cell)
        {
            _pending.Add(cell);
            if (_pending.Count == _columns)
            {
                Rows.Add(new PdfPRow(_pending.ToArray()));
                _pending.Clear();
            }
        }
    }

    public class PdfDiv : IElement
    {
        public List<IElement> Content { get; } = new List<IElement>();
    }
}

namespace iTextSharp.tool.xml
{
    public interface IWritable
    {
    }

    public interface IElementHandler
    {
        void Add(IWritable w);
    }

    public interface IPipeline
    {
        /// <summary>Passes the parsed elements on to the next pipeline, or to the handler at the end.</summary>
        void Content(List<IElement> elements);
    }

    /// <summary>Receives what the parser reads and sends each block's text down its pipeline.</summary>
    public class XMLWorker
    {
        private readonly IPipeline _pipeline;

        public XMLWorker(IPipeline pipeline, bool parseHtml)
        {
            _pipeline = pipeline;
        }

        public void Text(string text)
        {
            _pipeline.Content(new List<IElement> { new Paragraph(text) });
        }
    }
}

namespace iTextSharp.tool.xml.pipeline
{
    public class WritableElement : IWritable
    {
        private readonly List<IElement> _elements;

        public WritableElement(List<IElement> elements)
        {
            _elements = elements;
        }

        public List<IElement> Elements()
        {
            return _elements;
        }
    }
}

namespace iTextSharp.tool.xml.pipeline.end
{
    public class ElementHandlerPipeline : IPipeline
    {
        private readonly IElementHandler _handler;

        public ElementHandlerPipeline(IElementHandler handler, IPipeline next)
        {
            _handler = handler;
        }

        public void Content(List<IElement> elements)
        {
            _handler.Add(new WritableElement(elements));
        }
    }
}

namespace iTextSharp.tool.xml.css
{
    public class StyleAttrCSSResolver
    {
        public StringBuilder Css { get; } = new StringBuilder();

        public void AddCss(string content, string charSet, bool isPersistent)
        {
            Css.Append(content);
        }
    }
}

namespace iTextSharp.tool.xml.html
{
    public class CssAppliersImpl
    {
        public CssAppliersImpl(FontFactoryImp fontProvider)
        {
            FontProvider = fontProvider;
        }

        public FontFactoryImp FontProvider { get; private set; }
    }

    public class TagProcessorFactory
    {
    }

    public static class Tags
    {
        public static TagProcessorFactory GetHtmlTagProcessorFactory()
        {
            return new TagProcessorFactory();
        }
    }
}

namespace iTextSharp.tool.xml.pipeline.html
{
    public abstract class AbstractImageProvider
    {
        public abstract string GetImageRootPath();
    }

    public class HtmlPipelineContext
    {
        public HtmlPipelineContext(iTextSharp.tool.xml.html.CssAppliersImpl cssAppliers)
        {
            CssAppliers = cssAppliers;
        }

        public iTextSharp.tool.xml.html.CssAppliersImpl CssAppliers { get; private set; }

        public AbstractImageProvider ImageProvider { get; private set; }

        public Encoding Encoding { get; private set; }

        public void SetImageProvider(AbstractImageProvider imageProvider)
        {
            ImageProvider = imageProvider;
        }

        public HtmlPipelineContext CharSet(Encoding encoding)
        {
            Encoding = encoding;
            return this;
        }

        public HtmlPipelineContext SetAcceptUnknown(bool acceptUnknown)
        {
            return this;
        }

        public HtmlPipelineContext AutoBookmark(bool autoBookmark)
        {
            return this;
        }

        public HtmlPipelineContext SetTagFactory(iTextSharp.tool.xml.html.TagProcessorFactory factory)
        {
            return this;
        }
    }

    public class HtmlPipeline : IPipeline
    {
        private readonly IPipeline _next;

        public HtmlPipeline(HtmlPipelineContext context, IPipeline next)
        {
            _next = next;
        }

        public void Content(List<IElement> elements)
        {
            _next.Content(elements);
        }
    }
}

namespace iTextSharp.tool.xml.pipeline.css
{
    public class CssResolverPipeline : IPipeline
    {
        private readonly IPipeline _next;

        public CssResolverPipeline(iTextSharp.tool.xml.css.StyleAttrCSSResolver resolver, IPipeline next)
        {
            // The resolver's CSS is never applied to the elements passing through.
            _next = next;
        }

        public void Content(List<IElement> elements)
        {
            _next.Content(elements);
        }
    }
}

namespace iTextSharp.tool.xml.parser
{
    /// <summary>Reads XHTML and gives its listeners the text of each element, whitespace trimmed.</summary>
    public class XMLParser
    {
        private readonly List<XMLWorker> _listeners = new List<XMLWorker>();

        public void AddListener(XMLWorker listener)
        {
            _listeners.Add(listener);
        }

        public void Parse(TextReader reader)
        {
            // XmlReader throws XmlException on markup that is not well-formed, such as an unclosed
            // br tag. Each text node goes on alone, so text split by an inline tag arrives as
            // separate unstyled paragraphs.
            using (var xml = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, ConformanceLevel = ConformanceLevel.Fragment }))
            {
                while (xml.Read())
                {
                    if (xml.NodeType != XmlNodeType.Text || string.IsNullOrWhiteSpace(xml.Value))
                        continue;
                    foreach (var listener in _listeners)
                        listener.Text(xml.Value.Trim());
                }
            }
        }
    }
}
