/*
 * Declares Enabled as 1 before Disabled as 0, so the default value is Disabled.
 */
namespace PELMEDEX.ICWS.VoicePrompts {
    public enum VoicePromptActivationStateDataContract {
        Enabled = 1,
        Disabled = 0,
    }
}
