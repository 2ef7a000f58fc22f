// The host's editor interop namespace. The interface files import it but use none of its types,
// so it is declared empty to satisfy those imports.
namespace Microsoft.Vbe.Interop
{
}
