/*
 * Owns a native camera-sync object created in the constructor and a native linked list of items.
 * Every teardown path, including disposal and finalization, runs Uninit, which frees the list
 * before deleting the camera.
 */
using System;
using System.Runtime.InteropServices;

namespace Managed
{
	public partial class ManagedCameraSync : IDisposable
	{
		private unsafe ICamaraSync* camera;

		private unsafe _st_camara_item* cameraItem;

		private string uuid;

		public unsafe ManagedCameraSync()
		{
			camera = ICamaraSync.Create();
		}

		~ManagedCameraSync()
		{
			Dispose(disposing: false);
		}

		private unsafe void Uninit()
		{
			FreeItemList();
			Module1.delete(camera);
			camera = null;
		}

		private void OnDestroy()
		{
			Uninit();
		}

		private void OnFinalize()
		{
			Uninit();
		}

		public void DisposeMe()
		{
			Uninit();
		}

		public unsafe void FreeItemList()
		{
			if (cameraItem != null)
			{
				while (true)
				{
					// Advances cameraItem to the next node before deleting the current one, so the
					// walk never reads a freed node and ends with cameraItem null.
					_st_camara_item* current = cameraItem;
					cameraItem = current->next;
					Module1.delete(current);
					if (cameraItem == null)
					{
						break;
					}
				}
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Uninit();
				return;
			}
			Uninit();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
