/// <summary>
/// Behaves as BarrierExplosive1; the tag and this class tell the barrier models apart.
/// </summary>
public class BarrierExplosive3 : BarrierExplosive1
{
}
