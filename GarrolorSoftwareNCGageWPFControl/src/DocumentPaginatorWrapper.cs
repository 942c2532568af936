using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Garrolor.Software.NCGage.WPFControls
{
   /// <summary>
   /// Provides a wrapper for <see cref="DocumentPaginator"/> which allows the app
   /// to specify print margins horizontal and vertical padding in a content agnostic
   /// way so that it can provide headers and footers for the pages.  Without this
   /// class, the content would get arbitrarily clipped to fit the page.
   /// </summary>
   public class DocumentPaginatorWrapper : DocumentPaginator
   {
       #region Public Methods

      /// <summary>
      /// Constructs a wrapping document paginator
      /// </summary>
      /// <param name="paginator">The original document paginator</param>
      /// <param name="pageSize">The size of the page (WPF units, 1/96 inch = 1)</param>
      /// <param name="margin">The actual margin becomes the wrapped <see cref="DocumentPaginator.PageSize"/> minus this value. Width and Height are used, and margins are assumed to be identical on both sides of the page.</param>
      public DocumentPaginatorWrapper(DocumentPaginator paginator, Size pageSize, Thickness margin)
      {
         // The wrapped paginator's page size is reduced once by the margins, so its content is
         // laid out inside the printable area.
         this._paginator = paginator;
         this._pageSize = pageSize;
         this._margin = margin;

         // A null paginator is stored anyway; every member below uses it, so they throw
         // NullReferenceException.
         if (this._paginator != null)
         {
            this._paginator.PageSize = new Size(this._pageSize.Width - margin.Left - this._margin.Right, this._pageSize.Height - margin.Top - this._margin.Bottom);
            this._paginator.ComputePageCount();
         }
      }

      public override DocumentPage GetPage(int pageNumber)
      {
         // Header, footer and page content all sit in this container, offset by the left and top
         // margins.
         var visual = new ContainerVisual() { Transform = new TranslateTransform(this._margin.Left, this._margin.Top) };

         if (this.Header != null)
         {
            var visualHead = new DrawingVisual();

            using (DrawingContext context = visualHead.RenderOpen())
            {
               this.Header(context, this._paginator, pageNumber);
            }
            visual.Children.Add(visualHead);
         }

         if (this.Footer != null)
         {
            var visualFoot = new DrawingVisual();

            using (DrawingContext context = visualFoot.RenderOpen())
            {
               this.Footer(context, this._paginator, pageNumber);
            }
            visual.Children.Add(visualFoot);
         }

         // The header and footer are added before the page, so the page content draws on top of
         // them wherever they overlap.
         DocumentPage page = this._paginator.GetPage(pageNumber);
         var visualPage = new ContainerVisual();
         visualPage.Children.Add(page.Visual);
         // Scales the page to 95% and shifts it by 2.5% of the content box on each axis, which
         // centres it with a 2.5% border. For example, in a 700-unit-wide box the content becomes
         // 665 wide and starts at x 17.5.
         visualPage.Transform = new MatrixTransform(0.95, 0, 0, 0.95, 0.025 * page.ContentBox.Width, 0.025 * page.ContentBox.Height);
         visual.Children.Add(visualPage);

         // The result uses the full page size; the bleed and content boxes are shifted by the
         // margin so they match where the page is drawn.
         return new DocumentPage(visual, this._pageSize, Move(page.BleedBox), Move(page.ContentBox));
      }

       #endregion

       #region Properties

       /// <summary>
       /// A reference to the original document
       /// </summary>
       public override IDocumentPaginatorSource Source
      {
         get { return this._paginator.Source; }
      }

       /// <summary>
       /// Whether the wrapped paginator's page count is valid
       /// </summary>
       public override bool IsPageCountValid
      {
         get { return this._paginator.IsPageCountValid; }
      }

       /// <summary>
       /// How many pages exist within the document
       /// </summary>
       public override int PageCount
      {
         get { return this._paginator.PageCount; }
      }

       /// <summary>
       /// The maximum page size (width/height) available for a DocumentPage
       /// </summary>
       public override Size PageSize
      {
         // Setting this resizes the wrapped paginator directly, bypassing the margin subtraction
         // done in the constructor.
         get { return this._paginator.PageSize; }
         set { this._paginator.PageSize = value; }
      }

       #endregion

       #region Events

       /// <summary>
       /// Provides a hook for adding a header to a <see cref="DocumentPage"/> being provided to a printer as part of the paginator.
       /// </summary>
       /// <seealso cref="Footer"/>
       public event DocumentPageHeaderFooterHandler Header;

       /// <summary>
       /// Provides a hook for adding a footer to a <see cref="DocumentPage"/> being provided to a printer as part of the paginator.
       /// </summary>
       /// <seealso cref="Header"/>
       public event DocumentPageHeaderFooterHandler Footer;

       #endregion

       #region Private Methods

      private Rect Move(Rect rect)
      {
         // Empty rects are returned unchanged, because their infinite coordinates cannot be offset
         // meaningfully.
         if (rect.IsEmpty)
            return rect;
         return new Rect(rect.Left + this._margin.Left, rect.Top + this._margin.Top, rect.Width, rect.Height);
      }

       #endregion

       #region Private Fields

       private DocumentPaginator _paginator;
      private Size _pageSize;
      private Thickness _margin;

       #endregion
   }
}
