// Namespaces that files of this part name only in using directives; they hold no type of their own.
namespace GalleRex.Elvivia.SW1DNN_LLUTL.AppComponent { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.AppErrorDefine { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Exceptions { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.GuiComponents.Public { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.ResourceManagement { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Aggregate { }
namespace Melvirix.LocalLog { }
