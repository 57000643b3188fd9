/// <summary>
/// Holds one static flag, shared process-wide and false until set.
/// </summary>
internal class Kernel_CRB
{
    public static bool Listino_CRB;
}
