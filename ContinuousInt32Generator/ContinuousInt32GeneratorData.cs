/*
 * Result object for Execute; its value starts at zero until Execute assigns it.
 */
namespace DataGen.Generator {
    public sealed class ContinuousInt32GeneratorData : DataGen.Plugin.GeneratorData {
        public ContinuousInt32GeneratorData() {
            this.value = 0;
        }
    }
}
