namespace NCLiteUI.Forms.TeachInTransform
{
    /// <summary>
    /// The sphere teach-in of the rotary axis calibrations: the sphere screen of the wrist head
    /// calibration (only the diameter is typed in; centre, vector and rotary angles are learned).
    /// </summary>
    public class TeachInSphere : NCLiteUI.Forms.FindSphereTool.TeachInSphereForWrist
    {
    }
}
