/*
 * Names three mouse interaction modes: none, zoom box, and moving the origin.
 */
namespace FunctionDrawing
{
    public enum MouseState
    {
        Nothing,
        ZoomBox,
        MoveOrigin
    }
}
