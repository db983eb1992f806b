// Namespaces that the L/Q screens name only in using lines; nothing is declared in them.
namespace GalleRex.Elvivia.SW1DNN_LLUTL.GUISetObj.Setting { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.CsvUtility { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Lib.ExtendedSecurityUtility { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.dat.DataConst { }
