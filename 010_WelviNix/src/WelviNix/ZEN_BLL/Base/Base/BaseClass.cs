/*
 * An empty base class, and a subclass marked with DataObject so design-time data-source tools list
 * it.
 */
using System.Web;
using System.ComponentModel;
using ZEN_DAL;
using System.Data.Entity;

namespace ZEN_BLL.Base.Base
{
	public class BaseClass
	{
	}

    [DataObject(true)]
	public class BaseDataObject : BaseClass
    {
        
    }

}
