/*
 * NUnit tests that build a ConfigurationStore directly, without the manager or any disk access,
 * and check that construction works.
 */
using NUnit.Framework;
using TeldeNo.Core;

namespace TeldeNo.UnitTests
{
    #region UTConfigurationStore
    [TestFixture]
    public class UTConfigurationStore
    { // UTConfigurationStore

        [Test]
        public void ClassExist()
        {
            ConfigurationStore cm = new ConfigurationStore();
            Assert.IsNotNull(cm);
        }

        [Test]
        public void ExposedMembersExistCorrectType()
        {
            ConfigurationStore store = new ConfigurationStore();
        }


    }
    #endregion

}
