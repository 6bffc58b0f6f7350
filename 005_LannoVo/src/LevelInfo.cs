/*
 * Pairs a Revit Level with a caller-supplied elevation; both stay settable afterwards.
 */
using Autodesk.Revit.DB;

namespace LannoVo;
public class LevelInfo
{
    public Level level {  get; set; }
    public double levelElevation { get; set; }

    /// <summary>
    /// Stores both arguments unchecked, so a null level is accepted.
    /// </summary>
    public LevelInfo(Level level, double levelElevation)
    {
        this.level = level;
        this.levelElevation = levelElevation;
    }
}
