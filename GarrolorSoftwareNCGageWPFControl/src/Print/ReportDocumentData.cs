using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Aqdef;
using Utilities;

namespace Garrolor.Software.NCGage.WPFControls
{
    /// <summary>
    /// A printable report: the template it is laid out in, and the code that fills the template's
    /// document with the data.
    /// </summary>
    public interface IDocumentRender
    {
        string TemplateUri { get; }

        Size ImageSize { get; }

        object DocumentData { get; }

        void Render(FlowDocument doc);
    }

    /// <summary>
    /// Draws a page header or footer of a printed report.
    /// </summary>
    public delegate void DocumentPageHeaderFooterHandler(DrawingContext context, DocumentPaginator paginator, int pageNumber);

    /// <summary>
    /// The statistics report of a program: each feature with the charts of its variables.
    /// </summary>
    public class ReportDocumentData
    {
        public List<FeatureData> FeatureDatas { get; } = new List<FeatureData>();

        public static ReportDocumentData GetDocumentData(AqdefManager aqdefManager, Size imageSize)
        {
            var data = new ReportDocumentData();
            foreach (var feature in aqdefManager.AqdefCommands.Select(p => new FeatureViewModel(p)))
            {
                data.FeatureDatas.Add(new FeatureData
                {
                    FeatureName = feature.DisplayName,
                    VariableDatas = feature.Variables.Select(v => new VariableData(v, imageSize)).ToList()
                });
            }
            return data;
        }
    }

    public class FeatureData
    {
        public string FeatureName { get; set; }

        public List<VariableData> VariableDatas { get; set; }
    }

    public class VariableData
    {
        public VariableData(VariableViewModel variable, Size imageSize)
        {
            IsShow = variable.IsShow;
            VariableType = variable.VariableType;
            ChartImage = variable.Image;
            ChartImage.Width = imageSize.Width;
            ChartImage.Height = imageSize.Height;
        }

        public bool IsShow { get; }

        public ExpressionType VariableType { get; }

        public QdasImage ChartImage { get; }
    }

    /// <summary>
    /// The tint laid over a printed chart: none when inside the tolerance, yellow when past a
    /// warning limit, red when outside the tolerance.
    /// </summary>
    public static class ResultStatusToMaskBrushConverter
    {
        public static Brush ConvertResultStatusToBrush(MeasurementResultStatus status)
        {
            switch (status)
            {
                case MeasurementResultStatus.Outside:
                    return new SolidColorBrush(Color.FromArgb(0x30, 0xFF, 0x00, 0x00));
                case MeasurementResultStatus.Warning:
                    return new SolidColorBrush(Color.FromArgb(0x30, 0xFF, 0xFF, 0x00));
                default:
                    return Brushes.Transparent;
            }
        }
    }
}
