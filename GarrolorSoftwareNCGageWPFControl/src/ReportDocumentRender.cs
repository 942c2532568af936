/*
 * Builds a printable report. The report data is collected once from an AqdefManager when the
 * object is created. Render then fills the table named RenderTable in a flow document built from
 * TemplateUri, with one bold heading row per feature and one row per shown variable chart. Each
 * chart is covered by a rectangle whose brush comes from its result status.
 */
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore;
using NCLiteCore.Aqdef;
using NCLiteCore.Commands;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Utilities;

namespace Garrolor.Software.NCGage.WPFControls
{
    public class ReportDocumentRender : IDocumentRender
    {
        public string TemplateUri { get; }
            = @"/WPFControls;component/Report/StatisticsView/Print/PrintPreviewFlowDocument.xaml";
        /// <summary>
        /// Passed to the data builder as the chart size, and its width sets the two column widths.
        /// </summary>
        public Size ImageSize { get; } = new Size(700.0, 130.0);

        AqdefManager _aqdefManager;
        
        public ReportDocumentRender(AqdefManager aqdefManager)
        {
            _aqdefManager = aqdefManager;
            // Data is taken once here, so later program changes do not reach Render.
            DocumentData = ReportDocumentData.GetDocumentData(aqdefManager, ImageSize);
        }

        public void Render(FlowDocument doc)
        {
            // Returns without touching the document when the data is null or of another type.
            if (!(DocumentData is ReportDocumentData pdfDocData))
                return;
            var table = doc.FindName(@"RenderTable") as Table;

            // The columns get 350 plus the padding and 350 minus the padding, so together they are
            // always 700 wide.
            var width = ImageSize.Width / 2.0;
            table.Columns.Add(new TableColumn()
            {
                Width = new GridLength(width + NCGApplication.ScatterPlotPadding)
            });
            table.Columns.Add(new TableColumn()
            {
                Width = new GridLength(width - NCGApplication.ScatterPlotPadding)
            });
            var group = new TableRowGroup();

            var cellStyle = doc.Resources[@"RenderCellStyle"] as Style;
            foreach (var feature in pdfDocData.FeatureDatas)
            {
                var row = new TableRow()
                {
                    FontWeight = FontWeights.Bold,
                    Foreground = Brushes.Blue,
                    FontSize = 20
                };

                row.Cells.Add(new TableCell(new Paragraph(new Run(feature.FeatureName)))
                {
                    Padding = new Thickness(10, 5, 10, 5),
                    Style = cellStyle,
                    ColumnSpan = 2
                });
                group.Rows.Add(row);

                var varList = feature.VariableDatas.Where(p => p.IsShow).ToList();
                foreach (var variable in varList)
                {
                    row = new TableRow();
                    // A Position_3D chart fills only the left column, and an empty cell fills the
                    // right one; every other chart spans both columns.
                    var columnSpan = (variable.VariableType ==
                        ExpressionType.Position_3D)
                        ? 1
                        : 2;
                    row.Cells.Add(new TableCell(new BlockUIContainer(
                        GetChartImageWrapper(variable.ChartImage)))
                    {
                        Style = cellStyle,
                        ColumnSpan = columnSpan
                    });
                    if (columnSpan == 1)
                        row.Cells.Add(new TableCell());

                    group.Rows.Add(row);
                }

            }
            table.RowGroups.Add(group);
        }

        private Grid GetChartImageWrapper(QdasImage image)
        {
            // Children of a Grid share its single cell. The rectangle is added after the image, so
            // it draws over the chart as a status-colored mask.
            var wrapper = new Grid();
            wrapper.Children.Add(image);
            wrapper.Children.Add(new Rectangle()
            {
                Fill = ResultStatusToMaskBrushConverter
                                .ConvertResultStatusToBrush(image.ResultStatus)
            });
            return wrapper;
        }

        public object DocumentData { get; }
        
        
    }
}
