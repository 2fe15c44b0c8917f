/*
 * Plain row holding a Kv value in m³/h, an ObjectId and a remark.
 */
namespace Talrovel.KTS.Database
{
    public class TblKvWert
    {
        public string ObjectId { get; set; }
        public double KvWert_In_M3ProH { get; set; }
        public string Bemerkung { get; set; }
    }
}
