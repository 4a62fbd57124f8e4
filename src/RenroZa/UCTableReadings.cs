namespace RenroZa
{
    /// <summary>
    /// "Numerical Display" view: the same tile flow as UCTableSensors, which also follows sensor renames.
    /// </summary>
    public class UCTableReadings : UCTableSensors
    {
        public void DoRename()
        {
            foreach (var tile in dUCSensors.Values)
            {
                tile.DoRename();
                tile.Invalidate(true);
            }
        }
    }
}
