/*
 * Declares the calls for reading auxiliary-property data: flex item details, per-material property
 * values, and resolving a property id from imported models.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.BarCode.Core;
using System.Collections.Generic;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Application service that AuxPropertyServiceHelper forwards to.
    /// The application server implements it.
    /// </summary>
    public interface IAuxPropertyService
    {
        IEnumerable<DynamicObject> GetFlexsItemDetail(Context context);
        IEnumerable<DynamicObject> GetEnableFlexsItemDetailV(Context context, long materialId);
        IEnumerable<AuxPropertyModel> AuxPtyData(Context context, long materialId, string auxPropId);
        /// <summary>
        /// Overload of the method above that takes the property as a DynamicObject instead of a
        /// string id.
        /// </summary>
        IEnumerable<AuxPropertyModel> AuxPtyData(Context context, long materialId, DynamicObject auxpropertyObj);
        /// <summary>
        /// This AuxPropertyModel is the WebApi import type, named in full because
        /// Kingdee.K3.BD.BarCode.Core, imported above, also has a type called AuxPropertyModel.
        /// </summary>
        long GetAuxPropId(Context context, List<Kingdee.K3.BD.BarCode.Core.DataModel.WebApi.AuxPropertyImportArgs.AuxPropertyModel> auxPropertyModels);
    }
}
