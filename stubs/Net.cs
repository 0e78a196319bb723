// Stand-in for XNA's networking namespace, which MonoGame does not have. Only using lines name it.
namespace Microsoft.Xna.Framework.Net
{
}
