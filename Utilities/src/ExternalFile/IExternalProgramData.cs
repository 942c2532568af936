using System.Collections.Generic;
using System.Linq;

namespace Utilities.ExternalFile
{
    /// <summary>
    /// Internal, so only this assembly can implement it. DataCreator, DataSource and VersionNumber
    /// are read-only here, while Comment and ComponentList can be replaced.
    /// </summary>
    interface IExternalProgramData
    {
        string DataCreator { get; }
        string DataSource { get; }
        string Comment { get; set; }
        string VersionNumber { get; }
        List<IComponent> ComponentList { get; set; }

        /// <summary>
        /// Save measure data Info according to GMD format. For saving data use.
        /// </summary>
        bool Save();

        /// <summary>
        /// Load measure data  from the file which with GMD format. For loading data use.
        /// </summary>
        bool Load();
    }
}
