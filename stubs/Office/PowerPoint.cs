// Stand-in for Microsoft.Office.Interop.PowerPoint: presentations whose slides have notes pages
// holding text, and the running application with its events. Not PowerPoint. As in PowerPoint,
// one application runs per process, so every ApplicationClass sees the same presentation, window
// and events; the calls marked "Host side" play PowerPoint's user.
namespace Microsoft.Office.Interop.PowerPoint
{
    using System.Collections.Generic;
    using Microsoft.Office.Core;

    public delegate void EApplication_NewPresentationEventHandler(Presentation Pres);

    public delegate void EApplication_PresentationOpenEventHandler(Presentation Pres);

    public delegate void EApplication_SlideSelectionChangedEventHandler(SlideRange SldRange);

    public class ApplicationClass
    {
        private static readonly DocumentWindow activeWindow = new DocumentWindow();
        private static Presentation activePresentation;
        private static EApplication_NewPresentationEventHandler newPresentation;
        private static EApplication_PresentationOpenEventHandler presentationOpen;
        private static EApplication_SlideSelectionChangedEventHandler slideSelectionChanged;

        public Presentation ActivePresentation
        {
            // With no presentation open this stub gives null, unlike PowerPoint, which throws.
            get { return activePresentation; }
        }

        public DocumentWindow ActiveWindow
        {
            get { return activeWindow; }
        }

        public event EApplication_NewPresentationEventHandler NewPresentation
        {
            add { newPresentation += value; }
            remove { newPresentation -= value; }
        }

        public event EApplication_PresentationOpenEventHandler PresentationOpen
        {
            add { presentationOpen += value; }
            remove { presentationOpen -= value; }
        }

        public event EApplication_SlideSelectionChangedEventHandler SlideSelectionChanged
        {
            add { slideSelectionChanged += value; }
            remove { slideSelectionChanged -= value; }
        }

        // Host side: the user opens a presentation, which shows its first slide.
        public void OpenPresentation(Presentation pres)
        {
            Activate(pres);
            if (presentationOpen != null)
            {
                presentationOpen(pres);
            }
        }

        // Host side: the user makes a new presentation of one slide with empty notes.
        public void CreatePresentation()
        {
            Presentation pres = new Presentation("");
            Activate(pres);
            if (newPresentation != null)
            {
                newPresentation(pres);
            }
        }

        // Host side: the user goes to slide number (from 1) of the active presentation.
        public void GoToSlide(int number)
        {
            activeWindow.View.Slide = activePresentation.Slides[number];
            if (slideSelectionChanged != null)
            {
                // The stand-in keeps no shapes on slides, so the selection's range holds none.
                slideSelectionChanged(new SlideRange());
            }
        }

        private static void Activate(Presentation pres)
        {
            activePresentation = pres;
            activeWindow.View.Slide = pres.Slides[1];
        }
    }

    public class Presentation
    {
        private readonly Slides slides = new Slides();

        // Host side: a presentation whose slide i has notes[i - 1] as its notes text.
        public Presentation(params string[] notes)
        {
            foreach (string text in notes)
            {
                this.slides.Add(new Slide(this.slides.Count + 1, text));
            }
        }

        public Slides Slides
        {
            get { return this.slides; }
        }

        public ApplicationClass Application
        {
            get { return new ApplicationClass(); }
        }
    }

    public class Slides
    {
        private readonly List<Slide> list = new List<Slide>();

        public int Count
        {
            get { return this.list.Count; }
        }

        // Numbered from 1, as in PowerPoint.
        public Slide this[int index]
        {
            // An index outside 1 to Count throws ArgumentOutOfRangeException in this stub, where
            // PowerPoint raises a COMException.
            get { return this.list[index - 1]; }
        }

        internal void Add(Slide slide)
        {
            this.list.Add(slide);
        }
    }

    public class Slide
    {
        private readonly int slideNumber;
        private readonly SlideRange notesPage;

        // A notes page holds two placeholders: 1 the slide image, with no text frame, 2 the notes body.
        internal Slide(int number, string notes)
        {
            this.slideNumber = number;
            this.notesPage = new SlideRange(new Shape(null), new Shape(new TextFrame(notes)));
        }

        public int SlideNumber
        {
            get { return this.slideNumber; }
        }

        public SlideRange NotesPage
        {
            get { return this.notesPage; }
        }
    }

    public class SlideRange
    {
        private readonly Shapes shapes;

        internal SlideRange(params Shape[] shapes)
        {
            this.shapes = new Shapes(shapes);
        }

        public Shapes Shapes
        {
            get { return this.shapes; }
        }
    }

    public class Shapes
    {
        private readonly Shape[] shapes;
        private readonly Placeholders placeholders;

        internal Shapes(Shape[] shapes)
        {
            this.shapes = shapes;
            this.placeholders = new Placeholders(shapes);
        }

        public int Count
        {
            get { return this.shapes.Length; }
        }

        public Shape this[int index]
        {
            // As with Slides, an index outside 1 to Count throws ArgumentOutOfRangeException here
            // rather than a COMException.
            get { return this.shapes[index - 1]; }
        }

        public Placeholders Placeholders
        {
            get { return this.placeholders; }
        }
    }

    public class Placeholders
    {
        private readonly Shape[] shapes;

        internal Placeholders(Shape[] shapes)
        {
            this.shapes = shapes;
        }

        public Shape this[int index]
        {
            get { return this.shapes[index - 1]; }
        }
    }

    public class Shape
    {
        private readonly TextFrame textFrame;

        internal Shape(TextFrame textFrame)
        {
            this.textFrame = textFrame;
        }

        public MsoTriState HasTextFrame
        {
            get { return this.textFrame != null ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public TextFrame TextFrame
        {
            // A shape without a text frame gives null in this stub; PowerPoint throws instead.
            get { return this.textFrame; }
        }
    }

    public class TextFrame
    {
        private readonly TextRange textRange = new TextRange();

        internal TextFrame(string text)
        {
            this.textRange.Text = text;
        }

        public MsoTriState HasText
        {
            get { return string.IsNullOrEmpty(this.textRange.Text) ? MsoTriState.msoFalse : MsoTriState.msoTrue; }
        }

        public TextRange TextRange
        {
            get { return this.textRange; }
        }
    }

    public class TextRange
    {
        public string Text { get; set; }
    }

    public class DocumentWindow
    {
        private readonly View view = new View();

        public View View
        {
            get { return this.view; }
        }
    }

    public class View
    {
        public object Slide { get; set; }
    }

    /// <summary>
    /// This class and the two below have no members in this stub, unlike their PowerPoint
    /// counterparts.
    /// </summary>
    public class SlideShowWindow
    {
    }

    public class Effect
    {
    }

    public class Selection
    {
    }
}
