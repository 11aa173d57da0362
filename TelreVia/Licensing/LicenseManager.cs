/*
 * Lazily creates a single shared LicenseManager using double-checked locking on a static lock
 * object. The constructor's Load sets Current to a new default License.
 */
using TeldeNo;

namespace TelreVia.Licensing
{
	internal class LicenseManager
	{
		private static volatile LicenseManager LocalInstance;
		private static object SyncLock = new object();
		
		public License Current;
		
		private LicenseManager()
		{
			Load();
		}
		
		public static LicenseManager Instance
		{
			get
			{
				if (LocalInstance == null)
				{
					lock (SyncLock)
					{
						if (LocalInstance == null)
						{
							LocalInstance = new LicenseManager();
						}
					}
				}
				
				return LocalInstance;
			}
		}
		
		private void Load()
		{
			Current = new License();
		}
	}
}
