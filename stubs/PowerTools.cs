// Stand-in for the PowerTools library, which rotatObject and imageTile only name in a using.
namespace PowerTools
{
}
