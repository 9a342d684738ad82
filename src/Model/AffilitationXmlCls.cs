namespace LogFactory.Model
{
}
