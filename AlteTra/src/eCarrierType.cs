namespace AlteTra
{
}
