/*
 * Plain id and name pair with explicit backing fields and no base type or change notification.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class MyItem
    {
        private int m_Id;
        private string m_Name;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }
}
