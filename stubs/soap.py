"""Shared part of the SOAP 1.1 stand-in servers in this folder (document/literal, wrapped).

serve() answers POSTs at one path on 127.0.0.1, on the port given as the first command-line
argument (0 picks a free one), and prints its Url once it listens. Each call's body element
names the method; its child elements are the arguments. The request's SOAP headers are sent
back with the answer."""
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

ENV = "http://schemas.xmlsoap.org/soap/envelope/"


class Fault(Exception):
    """Raised by a method: the caller gets a SOAP fault with this message."""


def local(tag):
    return tag.split("}")[-1]


def serve(path, ns, methods):
    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            if self.path != path:
                return self.send_error(404)
            request = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
            headers = request.find("{%s}Header" % ENV)
            headers = list(headers) if headers is not None else []
            call = request.find("{%s}Body" % ENV)[0]
            args = dict((local(child.tag), child.text or "") for child in call)
            name = local(call.tag)
            try:
                if name not in methods:
                    raise Fault("Unknown method " + name)
                result = methods[name](args, headers)
                status, body = 200, '<%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse>' % (
                    name, ns, name, escape(result), name, name)
            except Fault as fault:
                status, body = 500, ("<soap:Fault><faultcode>soap:Server</faultcode>"
                                     "<faultstring>%s</faultstring><detail /></soap:Fault>" % escape(str(fault)))
            answer = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Header>%s'
                      '</soap:Header><soap:Body>%s</soap:Body></soap:Envelope>' % (
                          ENV, "".join(ET.tostring(h, "unicode") for h in headers), body)).encode("utf-8")
            self.send_response(status)
            self.send_header("Content-Type", "text/xml; charset=utf-8")
            self.send_header("Content-Length", str(len(answer)))
            self.end_headers()
            self.wfile.write(answer)

    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("http://127.0.0.1:%d%s" % (server.server_port, path), flush=True)
    server.serve_forever()
