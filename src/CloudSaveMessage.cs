/*
 * Holds a player's xp, coins, level and a levels string, and converts them to and from a byte
 * array with BinaryWriter and BinaryReader. Deserialize must read the fields in the same order
 * Serialize writes them.
 */
using System.IO;


public class CloudSaveMessage
{
    public int xp { get; set; }
    public int coins { get; set; }

    public int level { get; set; }

	public string levels_info { get; set; }

    /// <summary>
    /// Writes three 4-byte ints and then a length-prefixed UTF-8 string; with levels_info "ab" the
    /// result is 12 + 1 + 2 = 15 bytes.
    /// </summary>
    public byte[] Serialize()
    {
        using (var memoryStream = new MemoryStream())
        using (var writer = new BinaryWriter(memoryStream))
        {
            writer.Write(this.xp);
            writer.Write(this.coins);
            writer.Write(this.level);
            writer.Write(this.levels_info);

            return memoryStream.ToArray();
        }
    }

    /// <summary>
    /// Data shorter than the layout Serialize produces makes the reader throw EndOfStreamException.
    /// </summary>
    public static CloudSaveMessage Deserialize(byte[] data)
    {
        var details = new CloudSaveMessage();
        using (var memoryStream = new MemoryStream(data))
        using (var reader = new BinaryReader(memoryStream))
        {
            details.xp = reader.ReadInt32();
            details.coins = reader.ReadInt32();
            details.level = reader.ReadInt32();
            details.levels_info = reader.ReadString();
        }
        return details;
    }
}
