/*
 * Tests ManagedCameraSync through its private cameraItem and camera fields: FreeItemList must
 * leave the item list empty, and disposal must null a camera pointer set at construction. The
 * failure count is the exit code.
 */
#:project ../src
#:property AllowUnsafeBlocks=true
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Managed;

int failed = 0;
unsafe
{
	var sync = new ManagedCameraSync();
	for (int i = 0; i < 3; i++)
	{
		var node = (_st_camara_item*)NativeMemory.Alloc((nuint)sizeof(_st_camara_item));
		// Each node goes on the front, so the loop builds a three-node chain.
		node->next = Items(sync);
		Items(sync) = node;
	}
	sync.FreeItemList();
	failed += Items(sync) == null ? 0 : 1;
	sync.Dispose();

	sync = new ManagedCameraSync();
	var camera = Camera(sync);
	sync.Dispose();
	sync.DisposeMe();
	failed += camera != null && Camera(sync) == null ? 0 : 1;
}
Console.WriteLine($"{2 - failed} passed, {failed} failed");
return failed;

[UnsafeAccessor(UnsafeAccessorKind.Field, Name = "cameraItem")]
static extern unsafe ref _st_camara_item* Items(ManagedCameraSync sync);

[UnsafeAccessor(UnsafeAccessorKind.Field, Name = "camera")]
static extern unsafe ref ICamaraSync* Camera(ManagedCameraSync sync);
