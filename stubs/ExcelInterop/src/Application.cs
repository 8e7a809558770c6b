// Stands in for the Excel COM interop assembly (Microsoft.Office.Interop.Excel), which is
// Windows-only and not served: only the member the program names (Application.Hwnd).
namespace Excel
{
    public interface Application
    {
        int Hwnd { get; }
    }
}
