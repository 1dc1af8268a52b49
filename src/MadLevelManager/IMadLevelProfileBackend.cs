using UnityEngine;

namespace MadLevelManager {
/// <summary>
/// Backend for storing game profile.
/// </summary>
public interface IMadLevelProfileBackend {

    /// <summary>
    /// Called when Start() phasis is executed.
    /// </summary>
    void Start();

    /// <summary>
    /// Persists the value of the given profile.
    /// </summary>
    void SaveProfile(string profileName, string value);

    /// <summary>
    /// Returns the stored value of the given profile.
    /// </summary>
    string LoadProfile(string profileName);

    /// <summary>
    /// Notifies backend that save and load operations are all done for the frame.
    /// </summary>
    void Flush ();

    /// <summary>
    /// Returns true if backend can work in edit mode.
    /// </summary>
    bool CanWorkInEditMode();
}

} // namespace
