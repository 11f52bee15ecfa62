namespace ValbeRix
{
}
