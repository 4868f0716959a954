/*
 * Five segment kinds with implicit values, from cLine as 0 to cEmpty as 4.
 */
namespace ValdeLio.Entities
{
    public enum CSegType
    {
        cLine, 
        Arc, 
        cCoincident, 
        cPoint, 
        cEmpty
    }
}
