// Namespaces that the LHCPU pages name only in using lines; they hold no type of their own.
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Scene.Common { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Parameter { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Channel.Net { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Channel.GuidCls { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Channel.Const { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LHCPU { }
