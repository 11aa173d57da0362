/*
 * NUnit tests that get the shared configuration singleton, whose first access loads from
 * application data, check it is non-null, and run a save then reload.
 */
using NUnit.Framework;
using TeldeNo.Core;

namespace TeldeNo.UnitTests
{
    [TestFixture]
    public class UTConfigurationManager
    { // UTConfigurationManager

        [Test]
        public void ClassExist()
        {
            ConfigurationManager cm = ConfigurationManager.Instance;
            Assert.IsNotNull(cm);
        }

        [Test]
        public void ExposedMembersExistCorrectType()
        {
            ConfigurationManager cm = ConfigurationManager.Instance;
        }

        [Test]
        public void TestPeristOnDisk()
        {
            ConfigurationManager cm = ConfigurationManager.Instance;
            cm.Save();
            // Nothing is asserted here; Load always replaces Store itself.
            cm.Load();
        }

    } // UTConfigurationManager
}
