// The converters name the layout namespaces both through using lines and as
// ProjectFileVerN.Type beside a using of StructureDefine alone; these aliases serve the latter.
global using ProjectFileVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
global using ProjectFileVer2 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer2;
global using ProjectFileVer5 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5;
global using ProjectFileVer6 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer6;
global using ProjectFileVer8 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer8;
global using ProjectFileVer9 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9;
global using ProjectFileVer10 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer10;
global using ProjectFileVer11 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer11;
global using UnitFileVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;
global using UnitFileVer6 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer6;

// The tests write the older project block layouts through the internal writer.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

// Namespaces the part's files name in using lines but that hold no type of this part.
namespace DZClientlib2 { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.ModuleDefine { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Utility { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.ClassDefine { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Common { }
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Group { }
