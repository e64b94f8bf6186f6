/// <summary>
/// Computes a 32-bit FNV-1a hash over each UTF-16 char of the string, starting from the offset
/// basis; null gives 0.
/// </summary>
internal static class FnvHasher
{
    internal static uint Hash(string str)
    {
        const uint FNV_OFFSET_BASIS = 0x811c9dc5;

        uint hash = 0;

        if (str != null)
        {
            hash = FNV_OFFSET_BASIS;
            for (int i = 0; i < str.Length; i++)
            {
                hash = (str[i] ^ hash) * 16777619;
            }
        }

        return hash;
    }
}//FnvHasher
