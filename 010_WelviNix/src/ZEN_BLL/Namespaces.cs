// Namespaces the first commit's files import but whose types are not in the tree; no type of them is used.
namespace Modeller.Model { }
namespace ZEN_BLL.Database { }
namespace ZEN_BLL.Extensions { }
namespace ZEN_BLL.View.BLL_VIEW_OZEL { }
