// Stands for Aspose.Slides' SlidesEx and LayoutSlidesEx (Aspose.Slides.Pptx): the slides of a
// presentation in their order (the package's slide id list): add an empty slide on a layout, add a
// copy of a slide of any presentation, remove a slide; and the layout slides of its masters.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Aspose.Slides.Pptx
{
    public class SlidesEx : IEnumerable<SlideEx>
    {
        private readonly PresentationEx presentation;

        internal SlidesEx(PresentationEx presentation)
        {
            this.presentation = presentation;
        }

        private PresentationPart PresentationPart
        {
            get { return presentation.PresentationPart; }
        }

        private P.SlideIdList SlideIdList
        {
            get
            {
                P.Presentation root = PresentationPart.Presentation;
                if (root.SlideIdList == null)
                    root.SlideIdList = new P.SlideIdList();
                return root.SlideIdList;
            }
        }

        private List<SlideEx> Items
        {
            get
            {
                var slides = new List<SlideEx>();
                foreach (P.SlideId id in SlideIdList.Elements<P.SlideId>())
                    slides.Add(new SlideEx(this, (SlidePart)PresentationPart.GetPartById(id.RelationshipId)));
                return slides;
            }
        }

        public int Count
        {
            get { return SlideIdList.Elements<P.SlideId>().Count(); }
        }

        public SlideEx this[int index]
        {
            get { return Items[index]; }
        }

        internal int IndexOf(SlidePart part)
        {
            string relationshipId = PresentationPart.GetIdOfPart(part);
            int index = 0;
            foreach (P.SlideId id in SlideIdList.Elements<P.SlideId>())
            {
                if (id.RelationshipId == relationshipId)
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Adds a slide with no shapes on the layout at the end; returns its index.
        /// </summary>
        public int AddEmptySlide(LayoutSlideEx layout)
        {
            SlidePart part = PresentationPart.AddNewPart<SlidePart>();
            part.Slide = new P.Slide(
                new P.CommonSlideData(PresentationEx.EmptyShapeTree()),
                new P.ColorMapOverride(new A.MasterColorMapping()));
            part.AddPart(layout.Part);
            return Append(part);
        }

        /// <summary>
        /// Adds a copy of the slide (of this or another presentation) at the end, on the first layout
        /// of this presentation; returns its index.
        /// </summary>
        public int AddClone(SlideEx source)
        {
            SlidePart part = PresentationPart.AddNewPart<SlidePart>();
            // The source's stream holds its slide only once the slide (with its new shapes) is saved.
            source.Part.Slide.Save();
            using (Stream data = source.Part.GetStream())
                part.FeedData(data);
            foreach (IdPartPair pair in source.Part.Parts)
            {
                ImagePart image = pair.OpenXmlPart as ImagePart;
                if (image == null)
                    continue;
                ImagePart copy = part.AddImagePart(image.ContentType, pair.RelationshipId);
                using (Stream data = image.GetStream())
                    copy.FeedData(data);
            }
            part.AddPart(presentation.LayoutSlides[0].Part);
            return Append(part);
        }

        public void Remove(SlideEx slide)
        {
            string relationshipId = PresentationPart.GetIdOfPart(slide.Part);
            P.SlideId id = SlideIdList.Elements<P.SlideId>().First(s => s.RelationshipId == relationshipId);
            id.Remove();
            PresentationPart.DeletePart(slide.Part);
        }

        private int Append(SlidePart part)
        {
            uint next = 256U;
            foreach (P.SlideId id in SlideIdList.Elements<P.SlideId>())
                next = System.Math.Max(next, id.Id.Value + 1U);
            SlideIdList.Append(new P.SlideId { Id = next, RelationshipId = PresentationPart.GetIdOfPart(part) });
            return Count - 1;
        }

        internal System.Drawing.SizeF SlideSize
        {
            get { return presentation.SlideSize.Size; }
        }

        public IEnumerator<SlideEx> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class LayoutSlidesEx
    {
        private readonly PresentationPart presentationPart;

        internal LayoutSlidesEx(PresentationPart presentationPart)
        {
            this.presentationPart = presentationPart;
        }

        public LayoutSlideEx this[int index]
        {
            get
            {
                var layouts = new List<LayoutSlideEx>();
                foreach (SlideMasterPart master in presentationPart.SlideMasterParts)
                {
                    foreach (SlideLayoutPart layout in master.SlideLayoutParts)
                        layouts.Add(new LayoutSlideEx(layout));
                }
                return layouts[index];
            }
        }
    }

    public class LayoutSlideEx
    {
        internal LayoutSlideEx(SlideLayoutPart part)
        {
            Part = part;
        }

        internal SlideLayoutPart Part { get; private set; }
    }
}
