/// <summary>
/// Internal class with only an empty public constructor and no other members.
/// </summary>
internal class BackupStub
{
    public BackupStub()
    {
    }
}
