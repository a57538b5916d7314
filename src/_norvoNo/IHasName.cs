namespace _norvoNo
{
    /// <summary>
    /// A profile or preset that is picked out of its list by name. NewClass and ReplaceInList
    /// match on it, and it is the name the registry stores the item under.
    /// </summary>
    public interface IHasName
    {
        string name { get; set; }
    }

    /// <summary>
    /// Marks the classes that are saved to and read back from the registry, one subkey per item.
    /// </summary>
    public interface IRegistryItem
    {
    }
}
