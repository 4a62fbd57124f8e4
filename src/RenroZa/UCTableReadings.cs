namespace RenroZa
{
    /// <summary>
    /// "Numerical Display" view: the same tile flow as UCTableSensors; it also follows sensor renames
    /// (DoRename), and its tiles do not open the sensor settings.
    /// </summary>
    public class UCTableReadings : UCTableSensors
    {
        protected override bool OpensSettings => false;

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
