/// <summary>
/// Sound names; each value indexes SoundManager.clips, so click is clip 0.
/// </summary>
public enum MusicName
{
    click
}
