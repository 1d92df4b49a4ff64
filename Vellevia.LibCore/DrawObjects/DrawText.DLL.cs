namespace Vellevia.LibCore.DrawObjects
{
}
