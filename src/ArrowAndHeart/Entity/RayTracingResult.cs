/*
 * Holds the status and message text deserialized from the renderer's JSON reply.
 */
namespace MivaLor.ArrowAndHeart.Entity
{
    public class RayTracingResult
    {
        public string Status { get; set; }
        public string Meassage { get; set; }
    }
}
