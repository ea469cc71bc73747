namespace BE
{
    /// <summary>
    //this enum is to note the gender
    /// </summary>
    public enum Gender { male, female }
}
