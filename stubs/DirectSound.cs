namespace Microsoft.DirectX { }
namespace Microsoft.DirectX.DirectSound { }
