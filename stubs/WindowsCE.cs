// Stand-in for the handheld's forms assembly Microsoft.WindowsCE.Forms: the program only names its
// namespace.
namespace Microsoft.WindowsCE.Forms { }
