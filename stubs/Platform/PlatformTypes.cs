// Stand-in for the host ERP platform: the platform types that the library's signatures name,
// in the namespaces that it imports. The platform itself is not rebuilt here; these types are
// empty, as the library only passes them on.
namespace Kingdee.BOS
{
    public class Context { }
}

namespace Kingdee.BOS.Orm.DataEntity
{
    public class DynamicObjectCollection { }
}

namespace Kingdee.BOS.Core
{
    public class ExtendedDataEntity { }
}

namespace Kingdee.BOS.Core.Bill
{
    public interface IBillView { }

    public class BillOpenParameter { }
}

namespace Kingdee.BOS.Core.DynamicForm
{
    public interface IOperationResult { }
}

namespace Kingdee.BOS.Core.Metadata
{
    public class FormMetadata { }

    public class BusinessInfo { }

    public class EnumItem { }
}

namespace Kingdee.BOS.Core.Metadata.EntityElement
{
    public class Entity { }
}

namespace Kingdee.BOS.Core.Metadata.FieldElement
{
    public class Field { }

    public class BaseDataField { }
}

namespace Kingdee.BOS.Core.Metadata.FormElement
{
    public class Form { }
}

namespace Kingdee.BOS.Contracts
{
    public interface IViewService { }
}

namespace Kingdee.BOS.JSON
{
    public class JSONArray { }
}
