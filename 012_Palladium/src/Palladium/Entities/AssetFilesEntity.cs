/*
 * Describes one file stored against an asset: its name, timestamp, type, size both as a number and
 * as text, user name, an Enc flag and the raw bytes.
 */
using System;

namespace Palladium.Entities
{
  public class AssetFilesEntity
  {

    public String AssetCode { get; set; }
    public String FileName { get; set; }

    public DateTime? Modified { get; set; }
    public String Type { get; set; }
    public Int64? Size { get; set; }
    public String SizeKB { get; set; }
    public String UserName { get; set; }
    public Boolean? Enc { get; set; }
    public Byte[] Files { get; set; }
  }
}
