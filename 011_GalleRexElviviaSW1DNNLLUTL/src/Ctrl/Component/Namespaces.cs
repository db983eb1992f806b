// Namespace that CustomTextBox names only in a using line; it holds no type of its own.
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Stub.Common { }
