"""Stand-in for the licence activation server, which can't be had here. It always refuses:
every Activate at /service/activationserver.asmx gets a SOAP fault saying that activation is
refused. It makes no key and no activated licence. The culture header comes back as it was sent.

python3 stubs/activationserver.py PORT"""
from soap import Fault, local, serve


def activate(args, headers):
    culture = [c.text or "" for h in headers for c in h if local(c.tag) == "CultureName"]
    raise Fault("Activation refused (culture %s)" % (culture[0] if culture else "none"))


serve("/service/activationserver.asmx", "http://www.elrora.com/licensing/activation", {"Activate": activate})
