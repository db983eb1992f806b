// Namespaces that the pieces of DataManager (and the files beside them) name only in `using` lines.
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Common { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Error { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Extension { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Components.Common { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.Detail { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.Error { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.ConnectionMode { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Status { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Status.Enums { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManagerProcess { }
namespace Com.Melvirix.Ftp { }
