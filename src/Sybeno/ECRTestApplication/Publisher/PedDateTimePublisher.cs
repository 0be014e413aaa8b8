namespace Sybeno.ECRTestApplication.Publisher
{
    /// <summary>
    /// Holds the date and time set on the terminal and whether the terminal took them.
    /// </summary>
    public class PedDateTimePublisher
    {
        public PedDateTimePublisher() { }

        #region Input Properties
        public short YearIn { get; set; }
        public short MonthIn { get; set; }
        public short DayIn { get; set; }
        public short HourIn { get; set; }
        public short MinuteIn { get; set; }
        public short SecondIn { get; set; }
        #endregion Input Properties

        #region Output Properties
        public short TimeDateStatusOut { get; set; }
        public short DiagRequestOut { get; set; }
        #endregion Output Properties
    }
}
