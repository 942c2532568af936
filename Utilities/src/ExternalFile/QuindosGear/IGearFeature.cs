namespace Utilities.ExternalFile.QuindosGear
{
    public interface IGearFeature : IFeature
    {
         /// <summary>
         /// Read-only, so each class fixes its own type. The three distances below use 0 to mean
         /// unsupported.
         /// </summary>
         GearFeatureType FeatureType { get; }

        /// <summary>
        /// Probe in time, when parameter not supported, set 0 and property is false
        /// </summary>
        double PrehitDistance { get; set; }


        /// <summary>
        /// Search distance, when parameter not supported, set 0 and property is false
        /// </summary>
        double SearchDistance { get; set; }

        /// <summary>
        /// Probe out time, when parameter not supported, set 0 and property is false
        /// </summary>
        double RetractDistance { get; set; }

    }
}
