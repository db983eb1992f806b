// Namespaces that the RCPU screens name only in using lines; they hold no type of their own.
namespace GalleRex.Elvivia.Library.GUIResource { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Core.Common { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Def { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Sys { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Utl { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.GUIStatus { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Utility.Common { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.CommonData { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.TreeData { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Logic { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.SubLogic.PLCLOG { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Operation { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Common { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common.Data { }
