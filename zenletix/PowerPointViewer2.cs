/*
 * Shows a PPTX presentation in a Windows Forms viewer using Aspose.Slides. It loads the file,
 * fills a list view of small slide thumbnails from an image list, and shows a full-size render of
 * the focused slide. Open must run first, because it sets the path and presentation that saving,
 * exporting, deleting and inserting all use. List items are 0-based but slides are looked up by
 * 1-based position, so code converts with index plus one. Each list item's ImageIndex points into
 * the image list, and removing or adding a slide updates both collections together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Slides;
using Aspose.Slides.Export;
using Aspose.Slides.Pptx;
using ObmeNex.Views.Core;

[SupportedExtensions(new string[] { "PPTX" })]
[ExtensionsGroupName("Microsoft PowerPoint")]
sealed class PowerPointViewer2 : PowerPointViewer
{
    private PresentationEx m_Presentation;
    private IContainer components;

    public override void Save()
    {
        m_Presentation.Save(
          OpenFilePath,
          SaveFormat.Pptx
        );
    }

    public override void SaveAs()
    {
        saveFileDialog.FileName = OpenFilePath;
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            m_Presentation.Save(
              saveFileDialog.FileName,
              SaveFormat.Pptx
            );
        }
    }

    public override void Open(string fileName)
    {
        OpenFilePath = fileName;
        PresentationEx presentation = new PresentationEx(fileName);
        new ObjectManager.Main(presentation);
        m_Presentation = presentation;

        LoadImages();
    }

    void LoadImages()
    {
        int index = 0;
        thumbnailImages.Images.Clear();
        thumbnailList.Items.Clear();
        // Positions run from 1 to Count inclusive, because GetSlideAtPosition rejects 0.
        for (int i = 1; i <= m_Presentation.Slides.Count; i++)
        {
            SlideEx slide = GetSlideAtPosition(m_Presentation, i);
            Image image = slide.GetThumbnail(0.3f, 0.3f);
            // Matches the image list's size to the rendered thumbnail, which is the slide at 30%
            // scale, so thumbnails keep the slide's size.
            if (thumbnailImages.ImageSize != image.Size)
            {
                thumbnailImages.ImageSize = image.Size;
            }
            thumbnailImages.Images.Add(image);
            // The item at list position k shows image k, which is slide k+1.
            thumbnailList.Items.Add(new ListViewItem(string.Empty, index));
            index++;
        }
        if (thumbnailList.Items.Count > 0)
        {
            // Previews the first slide after a load; an empty presentation leaves the preview
            // unchanged.
            ShowSlidePreview(thumbnailList.Items[0]);
        }
    }

    /// <param name="item"></param>
    protected override void ShowSlidePreview(ListViewItem item)
    {
        try
        {
            // Renders the slide at full scale; an error from lookup or rendering is shown as a
            // message instead of being thrown further.
            SlideEx slide = GetSlideAtPosition(m_Presentation, item.Index + 1);
            slideViewer.LoadImage(slide.GetThumbnail(1, 1));
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }
    }

    /// <summary>
    /// Возвращает слайд с указанной позиции.
    /// </summary>
    /// <param name="position">Начинается с 1.</param>
    /// <returns></returns>
    private static SlideEx GetSlideAtPosition(PresentationEx presentation, int position)
    {
        if (position <= 0) throw new Exception(StringDecoder.Lookup(1450698151));
        if (presentation.Slides.Count < position) throw new Exception(StringDecoder.Lookup(1450698122));
        SlideEx result = null;
        // Scans all slides and keeps the last one whose SlideNumber equals the position; if none
        // match, null is returned.
        foreach (SlideEx slide in presentation.Slides)
        {
            if (slide.SlideNumber == position)
            {
                result = slide;
            }
        }
        return result;
    }

    protected override void DeleteButton_Click()
    {
        if (thumbnailList.FocusedItem == null)
        {
            return;
        }
        ListViewItem item = thumbnailList.FocusedItem;

        // Удаление
        m_Presentation.Slides.Remove(
          GetSlideAtPosition(m_Presentation, item.Index + 1)
        );

        // Сдвиг вверх
        for (int i = item.Index + 1; i < thumbnailList.Items.Count; i++)
        {
            // Later images move down one slot once the removed image is taken out. For example,
            // removing item 1 of 4 changes items 2 and 3 from images 2 and 3 to images 1 and 2.
            thumbnailList.Items[i].ImageIndex -= 1;
        }

        // Удаление
        thumbnailList.Items.Remove(item);
        // Takes the removed item's image before dropping it from the image list, so the bitmap can
        // then be disposed.
        Image img = thumbnailImages.Images[item.ImageIndex];
        thumbnailImages.Images.RemoveAt(item.ImageIndex);
        img.Dispose();

        // Назначение нового элемента
        if (thumbnailList.FocusedItem != null)
        {
            ShowSlidePreview(thumbnailList.FocusedItem);
        }
        else
        {
            // A blank 1×1 bitmap clears the preview when no item keeps the focus.
            slideViewer.Image = new Bitmap(1, 1);
        }
    }

    protected override void ExportSelectedSlide()
    {
        ListViewItem item = thumbnailList.FocusedItem;
        if (item == null)
        {
            return;
        }
        SlideEx slide = GetSlideAtPosition(m_Presentation, item.Index + 1);
        // The default export name is the presentation's file name without its extension.
        exportFileDialog.FileName = Path.GetFileNameWithoutExtension(OpenFilePath);
        exportFileDialog.Filter = ObmeNex.Views.Image.ImageSaver.GetSaveDialogFilter(OpenFilePath);
        if (exportFileDialog.ShowDialog() == DialogResult.OK)
        {
            ObmeNex.Views.Image.ImageSaver.SaveImageDetectFormat(slide.GetThumbnail(1, 1), exportFileDialog.FileName);
        }
    }

    public override void InsertPicture()
    {
        if (openFileDialog.ShowDialog() != DialogResult.OK) return;

        // Создание
        SlidesEx slides = m_Presentation.Slides;
        // The new slide uses the first layout, and the returned index is then used to fetch it.
        int emptyId = slides.AddEmptySlide(m_Presentation.LayoutSlides[0]);
        SlideEx emptySlide = m_Presentation.Slides[emptyId];

        Image img = new Bitmap(openFileDialog.FileName);
        ImageEx imgWr = m_Presentation.Images.AddImage(img);

        int slideWidth = (int)m_Presentation.SlideSize.Size.Width;
        int slideHeight = (int)m_Presentation.SlideSize.Size.Height;
        // The picture frame starts at the origin and spans the full slide size, so the image fills
        // the slide.
        emptySlide.Shapes.AddPictureFrame(ShapeTypeEx.Rectangle, 0, 0, slideWidth, slideHeight, imgWr);

        // Копирование слайда
        PresentationEx presentation2 = new PresentationEx();
        SlidesEx slides2 = presentation2.Slides;
        slides2.AddEmptySlide(presentation2.LayoutSlides[0]);

        // The thumbnail is rendered from a clone placed in a separate new presentation, not from
        // the slide in the open one.
        int clone2Id = presentation2.Slides.AddClone(emptySlide);
        thumbnailImages.Images.Add(presentation2.Slides[clone2Id].GetThumbnail(new Size(128 * 2, 96 * 2)));
        // The new item points at the image that was just appended, which is the last index.
        int newImageIndex = thumbnailImages.Images.Count - 1;
        thumbnailList.Items.Add(new ListViewItem(string.Empty, newImageIndex));
    }

    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Components are released only on an explicit dispose, not during finalization.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region InitializeComponent

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // slideViewer
        // 
        this.slideViewer.ZoomFactor = 90;
        // 
        // PowerPointViewer2
        //         
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Name = StringDecoder.Lookup(1450699366);
        this.ResumeLayout( false );
    }
    #endregion
}
