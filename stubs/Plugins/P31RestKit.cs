// Stand-in for P31RestKit: only its namespaces, which the scripts name in using lines but call nothing from.
namespace P31RestKit.MiniJSON {}

namespace P31RestKit.PowerHttp {}
