using LogFactory.Controller;

namespace LogFactory.Model
{
}
