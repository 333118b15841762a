// Stands in for the camera SDK and the C++ runtime that the wrapper links; it holds no device.
using System.Runtime.InteropServices;

namespace Managed
{
	public unsafe struct _st_camara_item
	{
		public _st_camara_item* next;
	}

	public unsafe struct ICamaraSync
	{
		public static ICamaraSync* Create()
		{
			return (ICamaraSync*)NativeMemory.AllocZeroed((nuint)sizeof(ICamaraSync));
		}
	}

	internal static unsafe class Module1
	{
		public static void delete(void* p)
		{
			NativeMemory.Free(p);
		}
	}
}
