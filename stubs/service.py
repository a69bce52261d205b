#!/usr/bin/env python3
"""Stand-in for the program's update and error-report web service (WsBasic/Service1).

The real service can't be reached here. This one answers the two SOAP 1.1 calls that
Service1 makes: GetLatestVersion with the version given on the command line, and
SubmitError by storing each report as a file in the folder it is given. The program
reaches it through the http_proxy variable, so it answers whatever URL it is asked for.

    python3 stubs/service.py PORT VERSION REPORTS_FOLDER
"""
import os
import sys
import time
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

NS = "http://tempuri.org/"
ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope '
            'xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>%s</soap:Body></soap:Envelope>')


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        action = self.headers.get("SOAPAction", "").strip('"')
        if action == NS + "GetLatestVersion":
            answer = ('<GetLatestVersionResponse xmlns="%s"><GetLatestVersionResult>%s'
                      '</GetLatestVersionResult></GetLatestVersionResponse>' % (NS, self.server.version))
        elif action == NS + "SubmitError":
            report = ET.fromstring(body).find(".//{%s}s" % NS)
            name = os.path.join(self.server.reports, "report-%d.txt" % time.time_ns())
            with open(name, "w", encoding="utf-8") as f:
                f.write((report.text if report is not None else None) or "")
            answer = '<SubmitErrorResponse xmlns="%s" />' % NS
        else:
            self.send_error(404)
            return
        data = (ENVELOPE % answer).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.version = sys.argv[2]
    server.reports = sys.argv[3]
    os.makedirs(server.reports, exist_ok=True)
    server.serve_forever()
